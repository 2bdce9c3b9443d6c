/*
 * Holds the stage's shared parts and passes Start and Update on to the treasure box system. Start
 * publishes the stage as Inst.
 */
using UnityEngine;

public class CGameStage : MonoBehaviour
{
	public static CGameStage	Inst;
	public CGameLevelCamera		GameLevelCamera;
	public CPlayer				MainPlayer;
	public GameLevel			Level;
	public CMonsterSystem		MobSys = new CMonsterSystem();
	public CTBoxSystem			TBoxSys = new CTBoxSystem();

	public void Start()
	{
		Inst = this;
		TBoxSys.Init(Level,MobSys);
	}

	public void Update()
	{
		TBoxSys.Update();
	}
}

public class CGameLevelCamera
{
	public tk2dCamera tk2dCamera;
}

public class CPlayer
{
	public bool AtFirstLine;
}
