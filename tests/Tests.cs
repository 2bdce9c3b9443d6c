/*
 * xUnit tests that build stages through Program.Play and check, by mob name, which boxes spawn as
 * the rig moves, how Reset and Enabled behave, and how CTextLabel reuses and destroys pooled
 * labels.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Tests
{
	static GameLevel.TreasureBox Box(int id,float pos,int probability) => new GameLevel.TreasureBox { m_ID = id,m_Position = pos,m_Probability = probability };

	static string[] Mobs(CGameStage stage) => stage.MobSys.m_MobList.Select(mob => mob.name).ToArray();

	[Fact]
	public void BoxesSpawnOnceEachAsTheRigMovesAndAreFoundWithin35()
	{
		// Box 3 has probability 0, and no mob3 appears in any assertion.
		CGameStage stage = Program.Play(Box(1,1500,100),Box(2,2500,100),Box(3,1000,0));
		stage.Update();
		Assert.Equal(new[] { "mob1" },Mobs(stage));
		// Moving the rig 600 to the right brings the box at 2500 into play.
		stage.GameLevelCamera.tk2dCamera.transform.parent.position = new Vector3(600,0,0);
		stage.Update();
		stage.Update();
		Assert.Equal(new[] { "mob1","mob2" },Mobs(stage));
		// A box is found within 35 units: 1500−35=1465 matches and 1464 does not.
		Assert.True(stage.TBoxSys.HaveBoxInside(0,1465));
		Assert.False(stage.TBoxSys.HaveBoxInside(0,1464));
		// 2500+35=2535 is the far edge.
		Assert.True(stage.TBoxSys.HaveBoxInside(2535,3000));
		Assert.False(stage.TBoxSys.HaveBoxInside(2536,3000));
	}

	[Fact]
	public void ResetSpawnsTheFirstScreenAndNothingWhenDisabled()
	{
		// Boxes at 1060 and 1061 mark the edge of the first screen: Reset spawns only the one at
		// 1060.
		CGameStage stage = Program.Play(Box(1,1060,100),Box(2,1061,100));
		stage.TBoxSys.Reset();
		Assert.Equal(new[] { "mob1" },Mobs(stage));
		stage.TBoxSys.Enabled = false;
		// Once disabled, neither Reset nor Update adds a mob.
		stage.TBoxSys.Reset();
		stage.Update();
		Assert.Single(stage.MobSys.m_MobList);
	}

	[Fact]
	public void HiddenLabelIsReusedThenDestroyedAtTheEnd()
	{
		CTextLabel labels = new CTextLabel();
		labels.Create(new Vector3(0,0,0),"-1",new Color());
		// The pool is private, so reflection reads it.
		var pool = (List<GameObject>)typeof(CTextLabel).GetField("m_LabelList",BindingFlags.NonPublic | BindingFlags.Instance).GetValue(labels);
		GameObject label = Assert.Single(pool);
		// Hiding the label lets the next Create reuse it.
		label.active = false;
		labels.Create(new Vector3(10,20,0),"-2",new Color());
		Assert.Same(label,Assert.Single(pool));
		Assert.Equal("-2",label.GetComponentInChildren<tk2dTextMesh>().text);
		labels.DestroyAll();
		// Object's bool conversion turns false after Destroy.
		Assert.False(label);
	}
}
