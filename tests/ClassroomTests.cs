/*
 * Holds helpers that other test classes reuse, plus the classroom combat tests. WaitFor polls the
 * game in 0.05 s steps. Aim turns the teacher with one look command so throws fly at a point.
 * EnterClassroom enters a stage and presses space, then A. The tests then drive clicks and keys
 * and check weapons, SP, blocking, student hits, losing and retrying.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class ClassroomTests
{
	static teacher Teacher { get { return StageTests.Teacher; } }
	internal static changeWeapon Weapons { get { return Teacher.GetComponentInChildren<changeWeapon>(); } }
	static normalstudent Student(string name) { return GameObject.Find(name).GetComponent<normalstudent>(); }
	// The head zone (the collider of its T script) of the student or boss.
	internal static Collider Head<T>(string student) where T : Component { return GameObject.Find(student).GetComponentInChildren<T>().collider; }

	internal static void WaitFor(Func<bool> done, float seconds)
	{
		// Polls up to seconds × 20 times and stops early once done is true, so 1.5 s gives at most
		// 30 waits. The assert calls done once more, so a condition that turned false again fails.
		for (int i = 0; i < seconds * 20 && !done(); i++) Play.Do("wait 0.05");
		Assert.True(done());
	}

	// Turns the teacher (the mouse look) so that what the weapon holder throws flies at the point.
	internal static void Aim(Vector3 target)
	{
		Transform t = GameObject.Find("teacher").transform;
		Vector3 hand = t.InverseTransformPoint(t.GetComponentInChildren<changeWeapon>().transform.position), e = t.eulerAngles;
		float yaw = e.y, pitch = e.x;
		// The hand sits off the turning centre, so its world position moves with the angles. Five
		// rounds of aiming from the hand at the last angles settle on angles where the throw line
		// meets the target.
		for (int i = 0; i < 5; i++)
		{
			Vector3 d = target - (t.position + Quaternion.Euler(pitch, yaw, 0) * hand);
			yaw = (float)(Math.Atan2(d.x, d.z) * Mathf.Rad2Deg);
			// Pitch is negated because a positive Euler x tilts the view down, so a target above
			// the hand gives a negative pitch.
			pitch = -(float)(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg);
		}
		// Wraps an angle difference into −180 to 180 so the turn goes the short way. For example,
		// 350 gives ((350 + 540) % 360) − 180 = −10, and −350 gives 10.
		Func<float, float> turn = a => ((a % 360) + 540) % 360 - 180;
		// Only the change from the current angles is sent, divided by 15, with the pitch flipped.
		// The invariant culture keeps a dot as the decimal mark.
		Play.Do(string.Format(CultureInfo.InvariantCulture, "look {0} {1}", turn(yaw - e.y) / 15, -turn(pitch - e.x) / 15));
	}

	// Into the stage's classroom view, weapon A chosen.
	internal static void EnterClassroom(int stage, int scene, params string[] skills)
	{
		StageTests.EnterStage(stage, scene, skills);
		Play.Do("wait 0.2", "key space", "key a", "wait 0.1");
	}

	[Fact]
	public void S4_TheChosenSkillFiresForItsSpAndTheRightClickBlocks()
	{
		EnterClassroom(1, 1, "skill_ChalkThrowing", "skill_DoubleStrafe");
		// S selects the second slot, weapon 4. One click must leave two chalks and SP at 80.
		Play.Do("key s", "click 640 360", "wait 0.6");
		Assert.Equal(4, Weapons.selectedWeapon);
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType(typeof(chalk)).Length);
		Assert.Equal(80, Teacher.spNum);
		Play.Do("wait 0.5", "rclick 640 360");
		var hand = (blockAnimation)UnityEngine.Object.FindObjectOfType(typeof(blockAnimation));
		Assert.Equal(0.47f, ((BoxCollider)hand.collider).center.y);
		Play.Do("wait 0.3");
		Assert.Null(UnityEngine.Object.FindObjectOfType(typeof(blockAnimation)));
		Assert.Equal(4, Weapons.selectedWeapon);
		// A right click while the hand still reloads blocks nothing and gives the weapon back.
		Play.Do("rclick 640 360", "wait 0.1");
		Assert.Equal(0f, ((BoxCollider)hand.collider).center.y);
		Assert.Null(UnityEngine.Object.FindObjectOfType(typeof(blockAnimation)));
	}

	[Fact]
	public void S5_ChalkOnAHeadHurtsTheStudentAndASecondKnocksItOutAndCalmsIt()
	{
		EnterClassroom(1, 1);
		normalstudent s = Student("normalAb");
		Aim(Head<gotHeadShotA>("normalAb").bounds.center);
		Play.Do("click 640 360", "wait 1.5");
		// Here hitPoints counts up with each head hit: 20 after one, then 40 after the second,
		// which knocks the student out.
		Assert.Equal(20, s.hitPoints);
		Assert.Equal("hitTexture", s.GetComponentInChildren<studentFace>().renderer.material.mainTexture.name);
		Play.Do("wait 0.6", "click 640 360", "wait 2.5");
		Assert.Equal(40, s.hitPoints);
		Assert.True(s.die);
		Assert.False(s.GetComponentInChildren<studentMode>().isAngry);
	}

	[Fact]
	public void S8_ItemsThatHitTakeTheTeachersHpToZeroAndTheGameIsLost()
	{
		StageTests.EnterStage(3, 7);
		GameObject.Find("normalB1a").BroadcastMessage("Throw");
		Teacher.hitPoints = 10;
		WaitFor(() => Application.loadedLevel == 3, 5);
		Assert.Contains("gotHit", AudioSource.PlayedAtPoint);
	}

	[Fact]
	public void C2_RetryReloadsTheStageWithTheEquippedSkills()
	{
		StageTests.EnterStage(1, 1, "skill_ChalkThrowing", "skill_DoubleStrafe");
		// With only 0.1 s left, the 0.2 s wait runs the clock out into level 3. The click at 640
		// 140 then reloads level 1.
		Teacher.gameTime = 0.1f;
		Play.Do("wait 0.2");
		Assert.Equal(3, Application.loadedLevel);
		Play.Do("click 640 140", "wait 0.3");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(new[] { 1, 4, -1, -1 }, Weapons.weaponList);
	}

	[Fact]
	public void WithoutEnoughSpAWeaponDoesNotFire()
	{
		EnterClassroom(1, 1);
		Teacher.spNum = 10;
		Play.Do("click 640 360", "wait 0.1");
		Assert.Null(UnityEngine.Object.FindObjectOfType(typeof(chalk)));
		Assert.Equal(10, Teacher.spNum);
	}

	[Fact]
	public void SDAndFSkipASlotLeftEmpty()
	{
		// Slots two and three are "none", so S and D leave weapon 1 selected, and F reaches the
		// fourth slot's weapon 4.
		EnterClassroom(1, 1, "skill_ChalkThrowing", "none", "none", "skill_DoubleStrafe");
		Play.Do("key s", "key d");
		Assert.Equal(1, Weapons.selectedWeapon);
		Play.Do("key f");
		Assert.Equal(4, Weapons.selectedWeapon);
	}

	[Fact]
	public void AnItemThatMeetsTheHandBlockDoesNoDamage()
	{
		EnterClassroom(3, 7);
		WaitFor(() => { var i = (item)UnityEngine.Object.FindObjectOfType(typeof(item)); return i != null && i.transform.position.z > -2.3f; }, 90);
		Play.Do("rclick 640 360", "wait 0.5");
		// includeInactive is true, so the hand is found even when it is inactive.
		Assert.True(((blockAnimation)Weapons.gameObject.GetComponentsInChildren(typeof(blockAnimation), true)[0]).successBlock);
		Assert.DoesNotContain("gotHit", AudioSource.PlayedAtPoint);
	}

	[Fact]
	public void AStudentKnockedOutInItsFirstIdleStaysDownUntilItComesBack()
	{
		EnterClassroom(1, 1);
		normalstudent s = Student("normalAb");
		s.hitPoints = 20;
		Aim(Head<gotHeadShotA>("normalAb").bounds.center);
		Play.Do("click 640 360");
		WaitFor(() => s.gettingHit, 1.5f);
		Play.Do("wait 3.8");
		Assert.True(s.gettingHit && !s.gaming && !s.sleeping);
	}

	[Fact]
	public void AKnockedOutStudentTakesNoDamageUntilItComesBack()
	{
		EnterClassroom(1, 1);
		normalstudent s = Student("normalAb");
		Aim(Head<gotHeadShotA>("normalAb").bounds.center);
		// Two hits 2.1 s apart knock it out. The third lands while it is down and leaves 40. After
		// it comes back, one hit gives 20, so the count started again.
		Play.Do("click 640 360", "wait 2.1", "click 640 360", "wait 3");
		Assert.True(s.gettingHit);
		Play.Do("click 640 360", "wait 1.5");
		Assert.Equal(40, s.hitPoints);
		WaitFor(() => !s.gettingHit, 3);
		Play.Do("wait 0.5", "click 640 360", "wait 1.5");
		Assert.Equal(20, s.hitPoints);
	}
}
