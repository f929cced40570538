// The hazard templates of scene 3 (GameScene), wired into ObjectPool's obstacle arrays. Each is built
// active under the caller's inactive holder, so it never wakes and its pooled copies start active.
using UnityEngine;
using static SceneKit;

public static class HazardPrefabs
{
	/// <summary>A scorpion on a rock body (ScorpionController reads the RockBehaviour beside it); its
	/// sting is the inactive scorpionCollider that the attack clip's events switch on and off.</summary>
	public static GameObject[] Scorpions(GameObject holder)
	{
		GameObject scorpion = Body("Scorpion", holder);
		Add<Animator>(scorpion);
		GameObject sting = Obj("scorpionCollider", scorpion, 0f, 0.4f, -1.3f);
		sting.tag = "scorpionCollider";
		Add<BoxCollider>(sting, b => b.size = new Vector3(1f, 0.8f, 1.4f));
		sting.SetActive(false);
		Add<ScorpionController>(scorpion, s => { s.enemyCollider = sting; s.scorpionAttackSound = Add<AudioSource>(scorpion); });
		Add<ScorpionAttackEvents>(scorpion);
		return new[] { scorpion };
	}

	/// <summary>Two walls: the older wallRockMove one and WallRock1, the one the pool uses.</summary>
	public static GameObject[] WallRocks(GameObject holder)
	{
		GameObject wall = Wall("WallRock", holder);
		Add<wallRockMove>(wall, w => { w.minX = -4f; w.maxX = 4f; w.speed = 2f; });
		GameObject wall1 = Wall("WallRock1", holder);
		Add<RockBehaviour>(wall1, r => r.cuurMovement = RockBase.Movement.None);
		return new[] { wall, wall1 };
	}

	/// <summary>An axe swinging from its pivot (the root, placed 6.2 up); the blade hangs 5.2 below.</summary>
	public static GameObject[] Axes(GameObject holder)
	{
		GameObject axe = Obj("Axe", holder);
		axe.tag = "Axe";
		Add<BoxCollider>(axe, b => b.size = new Vector3(0.5f, 0.5f, 0.5f));
		Add<Axe_PendulamMoment>(axe);
		Add<Axe_PendulamMvmt>(axe, a => { a.speed = 2f; a.angle = 45f; a.axeMoveSound = Add<AudioSource>(axe); });
		GameObject blade = Obj("Blade", axe, 0f, -5.2f, 0f);
		blade.tag = "Axe";
		Add<BoxCollider>(blade, b => b.size = new Vector3(1.2f, 1f, 0.4f));
		return new[] { axe };
	}

	/// <summary>A fire rock whose two firing cubes (FireBurned, two levels down) stretch along z
	/// toward the rocks before and after it.</summary>
	public static GameObject[] FireRocks(GameObject holder)
	{
		GameObject fire = Obj("FireRock", holder);
		Add<RockBehaviour>(fire, r => r.cuurMovement = RockBase.Movement.None);
		GameObject cylinder = Obj("FireCylinder", fire);
		Add<ParticleOrganize>(cylinder, p =>
		{
			p.FiringCube1 = FiringCube("FiringCube1 (1)", cylinder, -1f);
			p.FiringCube2 = FiringCube("FiringCube2", cylinder, 1f);
			p.fireParticle1 = Add<EllipsoidParticleEmitter>(Obj("FireParticle1", cylinder)).gameObject;
			p.fireParticle2 = Add<EllipsoidParticleEmitter>(Obj("FireParticle2", cylinder)).gameObject;
			p.fireSound = Add<AudioSource>(cylinder);
		});
		return new[] { fire };
	}

	/// <summary>A snake on a rock body: it turns to the player and strikes with SnakeColSphere.</summary>
	public static GameObject[] SnakeRocks(GameObject holder)
	{
		GameObject rock = Body("Snake_Rock_1", holder);
		GameObject snake = Obj("Snake", rock);
		Add<Animation>(snake);
		Add<snakeRockLookat>(snake);
		GameObject sphere = Obj("SnakeColSphere", snake, 0f, 0f, 1.5f);
		sphere.tag = "SnakeAttack";
		Add<SphereCollider>(sphere, s => { s.radius = 0.75f; s.enabled = false; });
		Add<snakeCollider>(sphere, s => s.parent = rock);
		Add<SnakeBahaviour>(snake, s => { s.snakeCollider = sphere; s.snakeattackSound = Add<AudioSource>(snake); });
		Add<snakeAttackTiming>(snake, s => s.snakecollider = sphere);
		return new[] { rock };
	}

	/// <summary>A spill rock that drops a bomb toward the rock before it each time it spills.</summary>
	public static GameObject[] SpillRocks(GameObject holder)
	{
		GameObject spill = Obj("SpillRocks_Animation_02", holder);
		spill.tag = "ObastacleHit";
		Add<BoxCollider>(spill, b => b.size = new Vector3(2.5f, 4.5f, 3.17f));
		Add<RockBehaviour>(spill, r => r.cuurMovement = RockBase.Movement.None);
		Add<Animation>(spill);
		GameObject spawn = Obj("BombSpawnPos", spill, 0f, -0.7f, -2.2f);
		Add<SpillRockBahaviour>(spill, s => { s.BomsSpawnPos = spawn; s.BombSpawnPrefab = Bomb(holder); });
		Add<spillRockBlastControl>(spill);
		return new[] { spill };
	}

	public static GameObject[] Bombs(GameObject holder)
	{
		return new[] { Bomb(holder) };
	}

	/// <summary>A bomb: a small trigger sphere whose child 0 is the blast, shown while it goes off.</summary>
	static GameObject Bomb(GameObject holder)
	{
		GameObject bomb = Obj("Bomb", holder);
		bomb.tag = "Bomb";
		Add<SphereCollider>(bomb, s => { s.radius = 0.2f; s.isTrigger = true; });
		Add<EllipsoidParticleEmitter>(Obj("Blast", bomb)).gameObject.SetActive(false);
		Add<SpillRockBombBehaviour>(bomb, b => b.bombBlastSound = Add<AudioSource>(bomb));
		return bomb;
	}

	static GameObject Wall(string name, GameObject holder)
	{
		GameObject wall = Obj(name, holder);
		wall.tag = "ObastacleHit";
		Add<BoxCollider>(wall, b => b.size = new Vector3(2f, 1.7f, 2f));
		return wall;
	}

	static GameObject FiringCube(string name, GameObject cylinder, float z)
	{
		GameObject cube = Obj(name, cylinder, 0f, 0f, z);
		cube.tag = "FireBurned";
		cube.transform.localScale = new Vector3(1f, 1f, 0.5f);
		Add<BoxCollider>(cube);
		return cube;
	}

	/// <summary>The game's rock body as a still placeholder: hazards sit between the rocks, off the
	/// 4-unit grid the landing code expects, so none of its colliders is on.</summary>
	static GameObject Body(string name, GameObject holder)
	{
		GameObject rock = GameScene.RockTemplate(name, holder);
		rock.GetComponent<RockBehaviour>().cuurMovement = RockBase.Movement.None;
		Transform body = rock.transform.GetChild(0);
		for (int i = 0; i < body.childCount; i++)
		{
			Collider c = body.GetChild(i).GetComponent<Collider>();
			if (c != null) c.enabled = false;
		}
		return rock;
	}
}

/// <summary>
/// Stands in for the scorpion attack clip's two animation events, which the blank placeholder clip
/// lacks: the sting is switched on while the Animator's attack flag is up and off when it drops.
/// </summary>
public class ScorpionAttackEvents : MonoBehaviour
{
	void Update()
	{
		ScorpionController scorpion = GetComponent<ScorpionController>();
		bool attack = GetComponent<Animator>().GetBool("attack");
		if (attack != scorpion.enemyCollider.activeSelf)
		{
			if (attack) scorpion.startCollider();
			else scorpion.endCollider();
		}
	}
}
