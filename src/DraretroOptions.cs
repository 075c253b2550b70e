/*
 * Applies the saved difficulty options to a running round. Start reads six PlayerPrefs integers
 * into fields, scatters mines and rescales the player and obstacle once. Update then drives the
 * timed effects. Camera spins and camera height jumps or flickers come from options 5 and 8.
 * Options 6 pursuers are pushed at the player in bursts. Each timed effect keeps its own float
 * accumulator, which grows by Time.deltaTime and drops by one period each time the effect fires.
 * The leftover time carries into the next period.
 */
using UnityEngine;

/**
 * Scripts for Options of Nimble Ball!
 */
public class DraretroOptions : MonoBehaviour {

	// Difficulty options
	public int option2, option3, option5, option6, option7, option8;

	// Mine Bug
	public GameObject mine;

	// Camera
	public GameObject mainCamera;
	public GameObject player;

	// Obstacles
	public GameObject obstacle;

	// Records for 5, 8-1/2
	public float option5_1;
	public float option8_1, option8_2;

	// Record for 6-1/2
	public float option6_1 = 5;
	public float option6_2 = 3;
	public float option6_3 = 3;

	// Pursuers
	public GameObject pursuer1, pursuer2, pursuer3, pursuer4;

	// Use this for initialization
	void Start () {

		// Get differencty options.
		option2 = PlayerPrefs.GetInt("Option2");
		option3 = PlayerPrefs.GetInt("Option3");
		option5 = PlayerPrefs.GetInt("Option5");
		option6 = PlayerPrefs.GetInt("Option6");
		option7 = PlayerPrefs.GetInt("Option7");
		option8 = PlayerPrefs.GetInt("Option8");
	
		// If option7 is not 0 (u r none), the function will go into execution.
		if(option7 != 0) {

			// The inner loop reuses this outer i, so it must be set back to -47.5 after each row.
			// Without that reset, only the first j row would ever spawn mines. With the reset, the
			// grid is 5 by 5 cells at x and z of -47.5, -42.5, -37.5, -32.5 and -27.5.
			float i = -47.5f;

			// Affects the poor player definetly.
			for (float j = -47.5f; j <= -27.5f; j += 5) {
				for (; i<= -27.5f; i+= 5) {

					// Makes the mines to spawn randomly.
					int random = Random.Range(0, 4);
					// Random.Range(0, 4) yields 0 to 3. With option7 = 1 only 3 passes, so one
					// cell in four spawns mines. Option7 = 2 gives half, and option7 = 3 gives
					// three in four. Option7 = 4 or more passes on every roll.
					if (random >= 4 - option7) {

						// A funny bug.
						Instantiate(mine, new Vector3(i, 1, j), mine.transform.rotation);
						// A hit cell is copied in steps of 25 along x and z, giving 16 mines. The
						// 5 by 5 cell pattern is repeated across the span from -47.5 to 47.5.
						Instantiate(mine, new Vector3(i+25, 1, j), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+50, 1, j), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+75, 1, j), mine.transform.rotation);
						Instantiate(mine, new Vector3(i, 1, j+25), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+25, 1, j+25), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+50, 1, j+25), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+75, 1, j+25), mine.transform.rotation);
						Instantiate(mine, new Vector3(i, 1, j+50), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+25, 1, j+50), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+50, 1, j+50), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+75, 1, j+50), mine.transform.rotation);
						Instantiate(mine, new Vector3(i, 1, j+75), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+25, 1, j+75), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+50, 1, j+75), mine.transform.rotation);
						Instantiate(mine, new Vector3(i+75, 1, j+75), mine.transform.rotation);
					}
				}

				// Boring math.
				i = -47.5f;
			}
		}

		// Option2 widens the player on x and z to 2, 3.33 or 5.33, keeping y at 1.2. Option3 sets
		// the obstacle's z depth to 1.33, 3 or 5.33. Values other than 1 to 3 leave the prefab
		// scale as it is.
		if (option2 == 1) {
			player.transform.localScale = new Vector3(2, 1.2f, 2);
		} if (option2 == 2) {
			player.transform.localScale = new Vector3(10/3.0f, 1.2f, 10/3.0f);
		} if (option2 == 3) {
			player.transform.localScale = new Vector3(16/3.0f, 1.2f, 16/3.0f);
		} if (option3 == 1) {
			obstacle.transform.localScale = new Vector3(16/3.0f, 1, 4/3.0f);
		} if (option3 == 2) {
			obstacle.transform.localScale = new Vector3(16/3.0f, 1, 3);
		} if (option3 == 3) {
			obstacle.transform.localScale = new Vector3(16/3.0f, 1, 16/3.0f);
		}
	}
	
	// Update is called once per frame
	void Update () {

		// When option5 exists.
		if (option5 == 1) {
			// Boring math.
			this.option5_1 += Time.deltaTime;
			// Option5 modes 1, 2 and 3 turn the camera every 5, 3 and 1 seconds. The camera keeps
			// a 90 degree pitch, looking straight down, and gets a random yaw. For example, 5.02 s
			// of accumulated time turns it once and leaves 0.02.
			if (option5_1 >= 5) {
				mainCamera.transform.rotation = Quaternion.Euler(90, Random.Range(0, 360), 0);
				option5_1 -= 5;
			}

		} if (option5 == 2) {
			// Boring math.
			this.option5_1 += Time.deltaTime;
			if (option5_1 >= 3) {
				mainCamera.transform.rotation = Quaternion.Euler(90, Random.Range(0, 360), 0);
				option5_1 -= 3;
			}

		} if (option5 == 3) {
			// Boring math.
			this.option5_1 += Time.deltaTime;
			if (option5_1 >= 1) {
				mainCamera.transform.rotation = Quaternion.Euler(90, Random.Range(0, 360), 0);
				option5_1 -= 1;
			}
		}

		// 6 --- I hate it. I hate it! I hate it!! I HATE IT!!!
		if (option6 == 0) {
			// With option6 at 0, all four pursuers are removed. This call repeats every frame.
			Destroy(pursuer1);
			Destroy(pursuer2);
			Destroy(pursuer3);
			Destroy(pursuer4);
		} if (option6 == 1) {
			Destroy(pursuer2);
			Destroy(pursuer3);
			Destroy(pursuer4);

			// In modes 1 to 3 a burst fires every 5 seconds. With the initializer value of 5 for
			// option6_1, the first burst happens on the first frame. Mode 1 drives one pursuer and
			// destroys the other three. Mode 2 drives two, and mode 3 drives all four.
			if (option6_1 >= 5) {
				pursuer1.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer1.transform.position);
				// Each pursuer is turned toward the player's current position and then launched
				// along its forward axis. Its speed is option6_3 times a random factor from 1 to
				// 2. After two bursts option6_3 is 3 + 0.5 + 0.5 = 4, so the third burst moves at
				// 4 to 8 units per second.
				pursuer1.GetComponent<Rigidbody> ().velocity = pursuer1.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);

				option6_1 -= 5;
				option6_3 += 0.5f;
			}

			option6_1 += Time.deltaTime;
		} if (option6 == 2) {
			Destroy(pursuer3);
			Destroy(pursuer4);

			if (option6_1 >= 5) {
				pursuer1.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer1.transform.position);
				pursuer2.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer2.transform.position);
				pursuer1.GetComponent<Rigidbody> ().velocity = pursuer1.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer2.GetComponent<Rigidbody> ().velocity = pursuer2.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);

				option6_1 -= 5;
				option6_3 +=  0.5f;
			}

			option6_1 += Time.deltaTime;
		}

		if(option6 == 3) {
			if (option6_1 >= 5) {
				pursuer1.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer1.transform.position);
				pursuer2.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer2.transform.position);
				pursuer3.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer3.transform.position);
				pursuer4.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer4.transform.position);
				pursuer1.GetComponent<Rigidbody> ().velocity = pursuer1.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer2.GetComponent<Rigidbody> ().velocity = pursuer2.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer3.GetComponent<Rigidbody> ().velocity = pursuer3.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer4.GetComponent<Rigidbody> ().velocity = pursuer4.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				option6_1 -= 5;
				option6_3 += 0.5f;
			}

			option6_1 += Time.deltaTime;
		} if (option6 == 4) {
			Destroy(pursuer2);
			Destroy(pursuer3);
			Destroy(pursuer4);

			// Modes 4 to 6 mirror modes 1 to 3 but use option6_2, with a 2 second period and speed
			// growth of 0.2 per burst. Option6_2 starts at 3, so it is already past 2 and the
			// first burst fires at once.
			if (option6_2 >= 2) {
				pursuer1.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer1.transform.position);
				pursuer1.GetComponent<Rigidbody> ().velocity = pursuer1.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				option6_2 -= 2;
				option6_3 += 0.2f;
			}

			option6_2 += Time.deltaTime;
		} if (option6 == 5) {
			Destroy(pursuer3);
			Destroy(pursuer4);

			if (option6_2 >= 2) {
				pursuer1.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer1.transform.position);
				pursuer2.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer2.transform.position);
				pursuer1.GetComponent<Rigidbody> ().velocity = pursuer1.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer2.GetComponent<Rigidbody> ().velocity = pursuer2.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);

				option6_2 -= 2;
				option6_3 += 0.2f;
			}

			option6_2 += Time.deltaTime;
		} if (option6 == 6) {
			if (option6_2 >= 2) {
				pursuer1.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer1.transform.position);
				pursuer2.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer2.transform.position);
				pursuer3.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer3.transform.position);
				pursuer4.transform.rotation = Quaternion.LookRotation(player.transform.position - pursuer4.transform.position);
				pursuer1.GetComponent<Rigidbody> ().velocity = pursuer1.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer2.GetComponent<Rigidbody> ().velocity = pursuer2.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer3.GetComponent<Rigidbody> ().velocity = pursuer3.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);
				pursuer4.GetComponent<Rigidbody> ().velocity = pursuer4.transform.forward * option6_3 * Random.Range(1.0f, 2.0f);

				option6_2 -= 2;
				option6_3 += 0.2f;
			}

			option6_2 += Time.deltaTime;
		}
		// 6 --- I hate it. 

		if (option8 != 0) {
			option8_1 += Time.deltaTime;
			// Option8 modes 1, 2 and 3 raise the camera by 3 after 5, 3 or 1 seconds. The mode
			// then changes to 101, 102 or 103 to mark the raised state. For example, mode 2 stays
			// low for 3 s and high for 1 s, then repeats.
			if (option8 == 1 && option8_1 >= 5) {
				option8_1 -= 5;
				option8 = 101;
				mainCamera.transform.position += new Vector3(0, 3, 0);
			} if (option8 == 2 && option8_1 >= 3) {
				option8_1 -= 3;
				option8 = 102;
				mainCamera.transform.position += new Vector3(0, 3, 0);
			} if (option8 == 3 && option8_1 >= 1) {
				option8_1 -= 1;
				option8 = 103;
				mainCamera.transform.position += new Vector3(0, 3, 0);
			} if (option8 == 101 || option8 == 102 || option8 == 103) {
				// In a raised state, one more second lowers the camera by 3. Subtracting 100
				// returns the mode to 1, 2 or 3.
				if (option8_1 >= 1) {
					option8_1 -= 1;
					option8 -= 100;
					mainCamera.transform.position -= new Vector3(0, 3, 0);
				}
			} if (option8 == 4 || option8 == 5 || option8 == 6) {
				// Modes 4, 5 and 6 roll every 0.1 seconds. Each roll sets the camera height to
				// either 3.5 or 6.5, keeping x and z.
				if (option8_1 >= 0.1f) {
					option8_1 -= 0.1f;
					option8_2 = Random.Range(0.0f, 1.0f);

					// Because && binds tighter than ||, each mode is checked only against its own
					// threshold. The camera goes to 3.5 with chance 0.75 for mode 4, 0.55 for mode
					// 5 and 0.33 for mode 6.
					if(option8 == 4 && option8_2 >= 0.25f || option8 == 5 && option8_2 >= 0.45f || option8 == 6 && option8_2 >= 0.67f) {
						mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 3.5f, mainCamera.transform.position.z);
					} else {
						mainCamera.transform.position = new Vector3(mainCamera.transform.position.x, 6.5f, mainCamera.transform.position.z);
					}
				}
			}
		}
		
	
	}
}
