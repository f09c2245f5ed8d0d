/*
 * A clickable reward object spawned when the flame bar fills: it places itself at a fixed spot,
 * and a click sets the teacher on fire, starts one random power-up coroutine on the level manager
 * and destroys itself.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class tutFireClick : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares the manager found by the most recent Awake.
	/// </summary>
	private static tutLvlMngr lvlMngr;

	public virtual void Awake()
	{
		lvlMngr = (tutLvlMngr)FindObjectOfType(typeof(tutLvlMngr));
	}

	public virtual void Start()
	{
		transform.position = new Vector3(6.5f * -1, 4, 30);
	}

	public virtual void OnMouseDown()
	{
		// The integer Range excludes its upper bound, so reward is 1 to 4, each with a 25% chance.
		// Every click sets the teacher on fire and grants one power-up.
		int reward = UnityEngine.Random.Range(1, 5);
		if (reward == 1)
		{
			RuntimeServices.SetProperty(GameObject.Find("teacher").GetComponent(typeof(tutTeacher)), "onFire", true);
			lvlMngr.StartCoroutine_Auto(lvlMngr.ActivatePointBonus());
		}
		else if (reward == 2)
		{
			RuntimeServices.SetProperty(GameObject.Find("teacher").GetComponent(typeof(tutTeacher)), "onFire", true);
			lvlMngr.StartCoroutine_Auto(lvlMngr.ActiveWaterfall());
		}
		else if (reward == 3)
		{
			RuntimeServices.SetProperty(GameObject.Find("teacher").GetComponent(typeof(tutTeacher)), "onFire", true);
			lvlMngr.StartCoroutine_Auto(lvlMngr.ActivatePneumaRecovery());
		}
		else if (reward == 4)
		{
			RuntimeServices.SetProperty(GameObject.Find("teacher").GetComponent(typeof(tutTeacher)), "onFire", true);
			lvlMngr.StartCoroutine_Auto(lvlMngr.ActivatePassion());
		}
		// The power-up coroutines were started on lvlMngr, so they keep running after this object
		// is destroyed.
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
