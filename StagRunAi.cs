/*
 * Sends a NavMeshAgent back and forth between randomly picked objects tagged WalkPos while the
 * runBite animation plays. Start aims at the first target, and Update picks a new target only
 * after GameStarter, invoked one second later, sets the start flag.
 */
using UnityEngine;

public class StagRunAi : MonoBehaviour {
	private NavMeshAgent agent;
	private bool isGameStart;
	int currentPos = 0;
	public float speed;
	private GameObject[] allPos;

	void Start() {
		animation.Play ("runBite");
		isGameStart = false;
		this.agent = GetComponent<NavMeshAgent> ();
		agent.speed = speed;
		allPos = GameObject.FindGameObjectsWithTag ("WalkPos");
		// Picks any one of the tagged points at random for the first destination.
		currentPos = Random.Range (0, allPos.Length);
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (allPos [currentPos].transform.position - transform.position), Time.deltaTime*2);
		agent.destination = allPos [currentPos].transform.position;

		Invoke ("GameStarter", 1);
	}

	void Update() {
		
		if (isGameStart == true) {
			// Reaching within 2 units of the destination triggers a new random pick.
			if (agent.remainingDistance <= 2f) {
				
				int temp = Random.Range (0, allPos.Length);
				// A repeated index moves to the next one and wraps around, so with 4 points and
				// currentPos 3, temp 3 becomes 4 % 4 = 0.
				if (temp == currentPos) {
					temp++;
					currentPos = (temp)%(allPos.Length);
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (allPos [currentPos].transform.position - transform.position), Time.deltaTime*2);
					agent.destination = allPos [currentPos].transform.position;
				} else {
					currentPos = temp;
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (allPos [currentPos].transform.position - transform.position), Time.deltaTime*2);
					agent.destination = allPos [currentPos].transform.position;
				}
			}
		}
	}

	void GameStarter() {
		isGameStart = true;
	}

}
