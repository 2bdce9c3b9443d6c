/*
 * Builds a minimal stage by hand and runs it once. Play puts a camera with a tk2dCamera and
 * CGameStage under a rig object, wires in the level's treasure boxes, and calls Start. Main plays
 * one box, runs one Update, prints each mob, then shows a label.
 */
using UnityEngine;

public class Program
{
	public static CGameStage Play(params GameLevel.TreasureBox[] boxes)
	{
		GameObject rig = new GameObject("rig"), camera = new GameObject("camera");
		// The camera hangs under the rig, so moving the rig moves the view.
		camera.transform.parent = rig.transform;
		tk2dCamera tk2d = camera.AddComponent<tk2dCamera>();
		tk2d.ScaledResolution = new Vector3(960,640,0);
		CGameStage stage = camera.AddComponent<CGameStage>();
		stage.GameLevelCamera = new CGameLevelCamera { tk2dCamera = tk2d };
		stage.MainPlayer = new CPlayer();
		stage.Level = new GameLevel { m_TreasureBox = boxes };
		// Start is called by hand because no engine frames run. It must come after Level is
		// assigned.
		stage.Start();
		return stage;
	}

	public static void Main()
	{
		CGameStage stage = Play(new GameLevel.TreasureBox { m_ID = 7,m_Position = 1500,m_Probability = 100 });
		stage.Update();
		foreach(GameObject mob in stage.MobSys.m_MobList)
			System.Console.WriteLine(mob.name + " at " + mob.transform.position.x);
		new CTextLabel().Create(new Vector3(100,50,0),"-25",new Color { r = 1 });
	}
}
