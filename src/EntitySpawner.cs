using UnityEngine;
using System.Collections.Generic;

public class EntitySpawner : MonoBehaviour {

	private GameMaster gameMaster;
	public GameObject entityTemplate; //Entity we'll continue to spawn

	private float timeToSpawn; //The amount of time until another will spawn

	private List<GameObject> spawnedEntities = new List<GameObject>(); //A list to help handle our entities if they become more dynamic in design (like many at a time).

	/// <summary>
	/// timeToSpawn starts at zero, so this first batch of five begins on the first frame.
	/// </summary>
	private int entitiesToSpawn = 5; //Starts at five then continues to grow as stages progress to give more difficulty to the player.

	void Start()
	{
		gameMaster = GameObject.FindGameObjectWithTag ("Game Master").GetComponent<GameMaster>(); //Find the game master object.
	}

	// Update is called once per frame
	void Update () 
	{
		if (entitiesToSpawn > 0)
		{
			timeToSpawn -= Time.deltaTime;
			// Each spawn lands in a 60 by 60 square centred on the player. The next one waits 1 or
			// 2 seconds, because the int Range excludes 3.
			if (timeToSpawn <= 0)
			{
				//Find a position and cast it down for spawning a new entity.

				Vector3 randPos = new Vector3 (Random.Range (gameMaster.player.transform.position.x - 30, gameMaster.player.transform.position.x + 30), 150, Random.Range (gameMaster.player.transform.position.z - 30, gameMaster.player.transform.position.z + 30));
				// The ray starts at height 150 and reaches 150 down. On a miss hit.point is zero,
				// so the entity appears at height 1.
				RaycastHit hit;
				Physics.Raycast (randPos, -Vector3.up, out hit, 150);
				randPos = new Vector3 (randPos.x, hit.point.y + 1, randPos.z);
				
				entitiesToSpawn -= 1;
				timeToSpawn = Random.Range (1,3);
				GameObject go = Instantiate (entityTemplate, randPos, Quaternion.identity) as GameObject;
				spawnedEntities.Add (go);
			}
		}
	}

	/// <summary>
	/// This overwrites any spawns still pending, and the first of the new batch waits the given
	/// seconds.
	/// </summary>
	public void SpawnEntities(int amount, int seconds)
	{
		entitiesToSpawn = amount; //Allows the entity amount to stay growing as stages progress.
		timeToSpawn = seconds;
	}
}
