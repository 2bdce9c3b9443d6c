/*
 * Each Spawn makes an object named "mob"+id at x = pos, with y 0 on the first line or 1 otherwise,
 * and keeps it in m_MobList.
 */
using UnityEngine;
using System.Collections.Generic;

public class CMonsterSystem
{
	public List<GameObject> m_MobList = new List<GameObject>();

	public void Spawn(int id,float pos,bool firstLine,bool flag)
	{
		GameObject mob = new GameObject("mob" + id);
		mob.transform.position = new Vector3(pos,firstLine ? 0 : 1,0);
		m_MobList.Add(mob);
	}
}
