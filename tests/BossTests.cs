/*
 * Tests the boss students in their stage classrooms by driving the game with Play commands and
 * checking hit points, log lines and damage to the teacher. Aiming, waiting and the head zones
 * come from ClassroomTests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests
{
	static teacher Teacher { get { return StageTests.Teacher; } }

	[Fact]
	public void FatboyDodgesAboutHalfTheThrowsAimedAtHimAndTheOthersReachHim()
	{
		ClassroomTests.EnterClassroom(3, 7);
		fatboy f = GameObject.Find("fatboy").GetComponent<fatboy>();
		ClassroomTests.Aim(ClassroomTests.Head<gotHeadShotMain>("fatboy").bounds.center);
		int dodged = 0, hit = 0;
		// Five throws at one aim. No look command runs between them, so each click throws at the
		// same head point.
		for (int i = 0; i < 5; i++)
		{
			float hp = f.hitPoints;
			Play.Do("click 640 360", "wait 0.3");
			// This is sampled 0.3 s after the click, and a head centre below y 0 counts as a
			// dodge.
			bool hidden = ClassroomTests.Head<gotHeadShotMain>("fatboy").bounds.center.y < 0;
			Play.Do("wait 1.8");
			// A throw that reaches him costs exactly 20 hit points, and a dodged one costs none.
			if (hidden) { dodged++; Assert.Equal(hp, f.hitPoints); }
			else { hit++; Assert.Equal(hp - 20, f.hitPoints); }
		}
		// Both outcomes must occur in the five throws, so all dodges or all hits fails the test.
		Assert.True(dodged > 0 && hit > 0);
		Assert.True(ClassroomTests.Head<gotHeadShotMain>("fatboy").bounds.center.y > 1);
	}

	[Fact]
	public void TheGirlCallsTheOthersToAttack()
	{
		StageTests.EnterStage(4, 8);
		ClassroomTests.WaitFor(() => Play.Logged("all attack!"), 120);
		ClassroomTests.WaitFor(() => Play.Logged("roger that!"), 1);
	}

	[Fact]
	public void LittleboysSnakeReachesTheTeacherAndHurtsHim()
	{
		StageTests.EnterStage(5, 9);
		ClassroomTests.WaitFor(() => UnityEngine.Object.FindObjectOfType(typeof(snakeItem)) != null, 120);
		float hp = Teacher.hitPoints;
		itemHit burst = null;
		// The lambda stores the first itemHit whose name starts with "snake" in burst while
		// WaitFor polls for it.
		ClassroomTests.WaitFor(() => (burst = UnityEngine.Object.FindObjectsOfType(typeof(itemHit)).Cast<itemHit>().FirstOrDefault(h => h.name.StartsWith("snake"))) != null, 4);
		Assert.True(Teacher.collider.bounds.Contains(burst.transform.position));
		Play.Do("wait 0.1");
		Assert.True(Teacher.hitPoints <= hp - 10);
	}

	[Fact]
	public void AKnockedOutBossTakesNoDamageUntilItComesBack()
	{
		ClassroomTests.EnterClassroom(4, 8, "skill_DecadeStrafe");
		girl g = GameObject.Find("girl").GetComponent<girl>();
		ClassroomTests.Aim(ClassroomTests.Head<gotHeadShotMain>("girl").bounds.center);
		// Ten chalks: the fifth knocks her out, the rest meet her guard.
		Play.Do("click 640 360", "wait 2");
		Assert.Equal(0, g.hitPoints);
		Play.Do("wait 0.5", "click 640 360", "wait 2.5");
		Assert.Equal(100, g.hitPoints);
		Play.Do("wait 3", "click 640 360", "wait 2");
		Assert.True(g.hitPoints < 100);
	}
}
