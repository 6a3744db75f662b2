/*
 * Drives one enemy or guard in a Unity scene. On each physics tick, while the player is within
 * DistanceAllActions, it moves its fired shots and keeps itself on walkable ground or at flight
 * height with a downward ray. It then either looks for the player with a sweeping frontal ray or
 * checks whether a running attack should end, and finally walks its waypoints or its attack
 * movement. Waypoints come from corners of ground mesh triangles found by raycasts, with side and
 * forward points as fallback. Attack start and end, firing, waypoint pauses and icons run as
 * coroutines guarded by boolean flags, while patrolSpeed, lastVisibleObject and the waypoint index
 * are shared by every step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;



//////////////////////////////////////////////////////////
public class EnemyAI : MonoBehaviour
{
	[Header ("Object Messages:")]
	public bool makeObjectMessage = true;
	/// <summary>
	/// Lower and upper bound, in seconds, of the random time a walking or attack icon stays shown
	/// by ActionsInWalking before another may start.
	/// </summary>
	public Vector2 messageTimeSpan = new Vector2 (5, 20);
	/// <summary>
	/// Height added to the enemy's position before OnGUI projects it to the screen, so icons and
	/// the health text sit above it.
	/// </summary>
	public float messageAdjustment = 2;

	[Header ("Guard Mode")]
	public bool isGuard;
	/// <summary>
	/// Range within which a guard reacts; Start sets it to three times the adjusted
	/// targetDistanceAttack when left at zero, e.g. 6 becomes 18.
	/// </summary>
	public float guardingDistance;

	//////////////////////////////////////////////////////////
	[Header ("Groundnames (size=0 -> get Parent)")]
	public List<string> walkingGroundNames;
	//////////////////////////////////////////////////////////
	[Header ("Behaviour:")]

	public bool isFriendly;
	/// <summary>
	/// Both only take effect inside ApplyDamage, and only while isFriendly is still true when the
	/// hit arrives.
	/// </summary>
	public bool unfriendlyAfterHit;
	public bool isRunawayAfterHit;

	/// <summary>
	/// Selects the multiplier in SetAverageDistance, the delays in WaitForAttackBegin and
	/// WaitForAttackEnd, and the movement pattern in SetBehaviour.
	/// </summary>
	public AIBehaviour behaviour;
	/// <summary>
	/// Set by the searchingly and irritating patterns once they turn away from the target;
	/// startAttack and endAttack clear it.
	/// </summary>
	public bool fuzzyBehaviourToggle = false;
	public Camera myGuiCamera;
	//////////////////////////////////////////////////////////
	[Header ("Shooting:")]
	public bool isShooting;
	public GameObject WeaponObject;
	public Material WeaponMaterial;
	/// <summary>
	/// Shots in flight: Fiering appends, FixedUpdate moves them and drops at most one entry per
	/// tick, clearShots destroys their objects.
	/// </summary>
	List<ShootingSkript> SimultaneausShots = new List<ShootingSkript> ();
	public float shootingSpeed;
	public float shootingLength;
	/// <summary>
	/// Travel limit of each shot measured from its spawn point; Start uses shootingLength, or 1.5
	/// times minimalDistance without a WeaponObject.
	/// </summary>
	float currentShootingLength;
	/// <summary>
	/// Spawn offset that Fiering rotates into the enemy's facing before placing a shot.
	/// </summary>
	public Vector3 offSetShoot = new Vector3 (0f, 0.00f, -0.08f);
	private Vector3 shootPosition;
	//////////////////////////////////////////////////////////
	Vector3 worldPosition = new Vector3 ();
	Vector3 screenPosition = new Vector3 ();
	[Header ("Graphics:")]
	public GUISkin myGuiSkin;
	public GUISkin myMessageGuiSkin;

	/// <summary>
	/// Start copies health into currentHealth, while OnGUI shows currentHealth as a percentage of
	/// maxHealth.
	/// </summary>
	public float health = 100;
	public float maxHealth = 100;
	public Material endPartikelMaterial;

	Animation anim;
	GameObject myCam= null;

	[Header ("Watchman PlayerAudio")]
	public List<AudioClip> audioEffectClips;

	//////////////////////////////////////////////////////////
	[Header ("Settings:")]
	public float DistanceAllActions;
	/// <summary>
	/// Reused as the waypoint arrival radius, the stop distance of friendly followers and the
	/// switch point of the fleeing and searching patterns.
	/// </summary>
	public float minimalDistance;

	/// <summary>
	/// Start adds minimalDistance to this once, so from then on it holds the raw range plus
	/// minimalDistance.
	/// </summary>
	public float targetDistanceAttack;
	/// <summary>
	/// Derived from targetDistanceAttack by SetAverageDistance each time SetBehaviour runs; until
	/// the first call it holds 0.
	/// </summary>
	float currentTargetDistance;

	/// <summary>
	/// Transform being attacked or followed; for the player it is the first child of the player
	/// object. endAttack clears it, and the flying-attack branch of SurvaceDetection and the guard
	/// branch of FixedUpdate read it while attacking, so it is expected to be set whenever
	/// isAttacking is true.
	/// </summary>
	Transform lastVisibleObject;

	Vector3 newRotation;

	/// <summary>
	/// Upper bound for the random currentFlightHight of flyers, and the downward search length in
	/// SetDynamicWaypoints when canFly is set.
	/// </summary>
	public float maxFlightHight;


	float currentHealth;
	public float walkingSpeed;
	public float attackSpeed;
	public float minimalDamage;

	public float fieringDistance;
	/// <summary>
	/// Distance at which hostile attackers stop and fire; Start sets it to fieringDistance, or to
	/// minimalDistance when no WeaponObject is assigned.
	/// </summary>
	float currentFieringDistance;

	//////////////////////////////////////////////////////////
	[Header ("Falling:")]
	public float fallingThreshhold;
	public float fallingSpeed;
	public float fallingDamagePerSecond;

	//////////////////////////////////////////////////////////
	[Header ("Abilitys:")]

	public bool canClimb;
	public bool canFly;
	public bool canDive;

	//////////////////////////////////////////////////////////
	[Header ("Surface Ray:")]
	public Vector3 offsetSurfaceRay = Vector3.zero;
	/// <summary>
	/// Vertical offset from the pivot to where surface rays start; also added, doubled, to waypoint
	/// corners and used as the near-target hover height of flyers.
	/// </summary>
	public float fromSurfaceToCenter;
	public float surfaceSpeedDown;

	//////////////////////////////////////////////////////////
	[Header ("Finding Ray:")]
	public Vector3 offsetFrontalRay = Vector3.zero;

	/// <summary>
	/// Base for fuzzyScannerRate, which is redrawn as a rounded random value between half and one
	/// and a half times this, e.g. 10 gives 5 to 15.
	/// </summary>
	public int scanRate = 10;
	int fuzzyScannerRate;
	[Range (0.01f, 0.5f)]
	public float scannerSpeed;
	public float scanUpMax;
	public float scanDownMax;
	/// <summary>
	/// Vertical tilt of the frontal scan ray; FindTarget moves it by scannerSpeed per tick between
	/// scanUpMax and -scanDownMax, with isUp holding the direction.
	/// </summary>
	float floatingValueFrontRay = 0.1f;
	bool isUp = true;
	/// <summary>
	/// Counts ground hits of the frontal ray; reaching fuzzyScannerRate lets a flyer pick a new
	/// height, and exceeding it restarts the count.
	/// </summary>
	public int fuzzycount;


	public float experienceGivenDeadEnemy;

	//////////////////////////////////////////////////////////
	public List<Vector3> Waypoints = new List<Vector3> ();
	[Header ("Waypoint Walk:")]
	public float waypointThreshold_Y;
	/// <summary>
	/// Lower and upper bound, in seconds, of the random pause at each reached waypoint in
	/// WaitOnWaypoit.
	/// </summary>
	public Vector2 breakTimeWaypoint = new Vector2 (5, 25);

	public Texture2D imageOnWalk;
	public Texture2D imageWalkTo;
	public Texture2D imageOnWaypoint;
	public Texture2D imageOnAttack;
	public Texture2D imageOnDeath;
	/// <summary>
	/// Icon drawn by OnGUI while isMessage is true; the coroutines and ApplyDamage swap it to match
	/// the current state.
	/// </summary>
	Texture2D messageImage;
	bool isMessage = false;
	float timer;

	//////////////////////////////////////////////////////////

	void getAnimations() {
		// Collects the clip names in the order the Animation component enumerates them and pads
		// the list to six entries by repeating the last name, e.g. three clips give indices 3, 4
		// and 5 all naming the third. Later code relies on fixed roles: index 0 plays while
		// standing, 1 while moving, 2 when firing, 4 on a non-fatal hit and 5 on knockout.
		anim = GetComponentInChildren<Animation> ();
		detectedAnimations = new List<string> ();
		int i = 0;
		foreach (AnimationState state in anim) {
			detectedAnimations.Add (state.name);
			if (state.name == "walk") {
				// Only a state named walk is sped up here; index 1 later gets its speed set
				// directly from attackSpeed, walkingSpeed or patrolSpeed.
				anim [detectedAnimations [i]].speed *= walkingSpeed;
			}
			i++;
		}
		for (int l = i; l<6; l++) {
			detectedAnimations.Add (detectedAnimations [i - 1]);
		}

		// Index 5 keeps its default wrap mode.
		anim [detectedAnimations [0]].wrapMode = WrapMode.Loop;
		anim [detectedAnimations [1]].wrapMode = WrapMode.Loop;
		anim [detectedAnimations [2]].wrapMode = WrapMode.Once;
		anim [detectedAnimations [3]].wrapMode = WrapMode.Once;
		anim [detectedAnimations [4]].wrapMode = WrapMode.Once;
		anim.Play (detectedAnimations [0], PlayMode.StopAll);
	}

	/// <summary>
	/// Sets the reach within which the enemy notices and keeps attacking its target. Both ends of
	/// the behaviour scale get larger multipliers than normal, e.g. with an adjusted
	/// targetDistanceAttack of 6 a coward or suicidal enemy gets 15, normal gets 6 and irritating
	/// 21. Any other value leaves the previous distance in place.
	/// </summary>
	private void SetAverageDistance() {
		switch (behaviour) {
			case AIBehaviour.coward:
				currentTargetDistance = targetDistanceAttack * 2.5f;
				break;
			case AIBehaviour.scared:
				currentTargetDistance = targetDistanceAttack * 2f;
				break;
			case AIBehaviour.attentively:
				currentTargetDistance = targetDistanceAttack * 1.5f;
				break;
			case AIBehaviour.normal:
				currentTargetDistance = targetDistanceAttack * 1f;
				break;
			case AIBehaviour.courageous:
				currentTargetDistance = targetDistanceAttack * 1.5f;
				break;
			case AIBehaviour.veryBrave:
				currentTargetDistance = targetDistanceAttack * 2f;
				break;
			case AIBehaviour.suicidal:
				currentTargetDistance = targetDistanceAttack * 2.5f;
				break;
			case AIBehaviour.searchingly:
				currentTargetDistance = targetDistanceAttack * 3f;
				break;
			case AIBehaviour.irritating:
				currentTargetDistance = targetDistanceAttack * 3.5f;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Runs after Awake, so detectedAnimations is already filled; it derives the working distances
	/// from the inspector values and then builds the first waypoints.
	/// </summary>
	void Start ()
	{
		// Needs a parent transform when the list is empty; the parent's name then becomes the only
		// collider name counted as walkable ground.
		if (walkingGroundNames.Count == 0) walkingGroundNames.Add (transform.parent.name);
		if (canFly) {
			currentFlightHight = UnityEngine.Random.Range (fromSurfaceToCenter, maxFlightHight);
		}
		currentHealth = health;
		currentFieringDistance = fieringDistance + minimalDistance;
		if (WeaponObject == null) {
			currentFieringDistance = minimalDistance;
			currentShootingLength = minimalDistance * 1.5f;
		} else {
			currentFieringDistance = fieringDistance;
			currentShootingLength = shootingLength;
		}
		// Applied once; e.g. targetDistanceAttack 5 with minimalDistance 1 becomes 6 for
		// SetAverageDistance and for the guard search in FixedUpdate.
		targetDistanceAttack += minimalDistance;
		if (isGuard && guardingDistance==0) guardingDistance = targetDistanceAttack * 3;

		// first SetDynamicWaypoint
		SetDynamicWaypoints ();
	}

	/// <summary>
	/// Fills the animation list before Start and before any FixedUpdate indexes it, and seeds the
	/// scan threshold from scanRate.
	/// </summary>
	void Awake ()
	{
		getAnimations ();
		fuzzyScannerRate = scanRate;
	}

	/// <summary>
	/// Collects every object with the tag within distance of aroundObject, skipping guards and
	/// knocked-out ones; each tagged object must carry an EnemyAI, since its flags are read.
	/// </summary>
	private GameObject [] getObjectsAroundObjectByTag (GameObject aroundObject, string tag, float distance)
	{
		List<GameObject> foundObjects = new List<GameObject> ();
		GameObject [] gos = GameObject.FindGameObjectsWithTag (tag);
		foreach (GameObject go in gos) {
			if (!go.GetComponent<EnemyAI> ().isGuard && !go.GetComponent<EnemyAI> ().isKnockOut && (Vector3.Distance (aroundObject.transform.position, go.transform.position) <= distance)) {
				foundObjects.Add (go);
			}
		}
		return foundObjects.ToArray ();
	}

	/// <summary>
	/// Returns the first object in FindGameObjectsWithTag order that is not knocked out and lies
	/// within distance, not the nearest, or null when none qualifies. FixedUpdate uses it so
	/// friendly guards can pick an attacker near the player.
	/// </summary>
	private GameObject getObjectAroundObjectByTag (GameObject aroundObject, string enemyTag, float distance)
	{
		GameObject foundObject = null;
		GameObject [] gos = GameObject.FindGameObjectsWithTag (enemyTag);
		foreach (GameObject go in gos) {
			if (!go.GetComponent<EnemyAI> ().isKnockOut && (Vector3.Distance (aroundObject.transform.position, go.transform.position) <= distance)) {
				foundObject = go;
				break;
			}
		}
		return foundObject;
	}

	/// <summary>
	/// Same distance filter measured from this enemy, without reading any component.
	/// </summary>
	private GameObject [] getObjectsInDistanceOfTag (string tag, float distance)
	{
		List<GameObject> foundObjects = new List<GameObject> ();
		GameObject [] gos = GameObject.FindGameObjectsWithTag (tag);
		foreach (GameObject go in gos) {
			if (Vector3.Distance (go.transform.position, transform.position) <= distance) {
				foundObjects.Add (go);
			}
		}
		return foundObjects.ToArray ();
	}

	/// <summary>
	/// Returns the first match in search order within distance of this enemy, or null.
	/// </summary>
	private GameObject getObjectInDistanceOfTag (string tag, float distance)
	{
		GameObject foundObject = null;
		GameObject [] gos = GameObject.FindGameObjectsWithTag (tag);
		foreach (GameObject go in gos) {
			if (Vector3.Distance (go.transform.position, transform.position) <= distance) {
				foundObject = go;
				break;
			}
		}
		return foundObject;
	}

	/// <summary>
	/// Delays an attack by a behaviour-dependent time, then starts it only if the target is still
	/// in reach: currentTargetDistance for ordinary enemies, guardingDistance for guards.
	/// attackingProcessWait makes a second call during the wait do nothing, and no wait happens
	/// while the enemy is not landed.
	/// </summary>
	IEnumerator WaitForAttackBegin ()
	{
		if (!attackingProcessWait) {
			attackingProcessWait = true;
			if (islanded) {
				float stayTime;
				switch (behaviour) {
					case AIBehaviour.coward:
						stayTime = 0.5f;
						break;
					case AIBehaviour.scared:
						stayTime = 1;
						break;
					case AIBehaviour.attentively:
						stayTime = 1.5f;
						break;
					case AIBehaviour.normal:
						stayTime = 2;
						break;
					case AIBehaviour.courageous:
						stayTime = 1.5f;
						break;
					case AIBehaviour.veryBrave:
						stayTime = 1f;
						break;
					case AIBehaviour.suicidal:
						stayTime = 0.5f;
						break;
					case AIBehaviour.searchingly:
						stayTime = 0.25f;
						break;
					case AIBehaviour.irritating:
						stayTime = 0.15f;
						break;
					default:
						stayTime = 1;
						break;
				}

				// The target is measured again after the delay because it may have moved away, or
				// endAttack may have cleared it, in the meantime.
				yield return new WaitForSeconds (stayTime);

				if (lastVisibleObject != null) {
						float distanceToObject = Vector3.Distance (transform.position, lastVisibleObject.position);
						if (!isGuard && distanceToObject <= currentTargetDistance) {
							startAttack ();
						} else if (isGuard && distanceToObject <= guardingDistance) {
							startAttack ();
						}
				}
			}
			attackingProcessWait = false;
		}
		yield return null;
	}

	/// <summary>
	/// Switches to attack state: waypoint walking stops and the list is emptied, and ordinary
	/// hostile enemies take enemyTag so friendly guards can find them through
	/// getObjectAroundObjectByTag. The previous tag goes to oldTag for endAttack.
	/// </summary>
	void startAttack ()
	{
		fuzzyBehaviourToggle = false;
		isAttacking = true;
		anim [detectedAnimations [1]].speed = attackSpeed;
		walkingWayPoints = false;
		Waypoints.Clear ();

		if (!isGuard && !isFriendly) {
			oldTag = tag;
			tag = enemyTag;
		}
	}

	/// <summary>
	/// Lets the enemy linger in attack for a behaviour-dependent time before endAttack;
	/// isEndingAttack keeps FixedUpdate from starting this again meanwhile. While airborne or
	/// falling nothing happens, and FixedUpdate retries on later ticks.
	/// </summary>
	IEnumerator WaitForAttackEnd ()
	{
		if (islanded && !isFalling) {
			isEndingAttack = true;
			float staytime;
			switch (behaviour) {
				case AIBehaviour.coward:
					staytime = 3;
					break;
				case AIBehaviour.scared:
					staytime = 2;
					break;
				case AIBehaviour.attentively:
					staytime = 1;
					break;
				case AIBehaviour.normal:
					staytime = 0;
					break;
				case AIBehaviour.courageous:
					staytime = 1;
					break;
				case AIBehaviour.veryBrave:
					staytime = 2;
					break;
				case AIBehaviour.suicidal:
					staytime = 3;
					break;
				case AIBehaviour.searchingly:
					staytime = 4;
					break;
				case AIBehaviour.irritating:
					staytime = 5;
					break;
				default:
					staytime = 0;
					break;
			}

			yield return new WaitForSeconds (staytime);

			endAttack ();
			isEndingAttack = false;
		}
		yield return null;
	}

	/// <summary>
	/// Undoes startAttack and resets walking: tag restored when oldTag is set, walk animation back
	/// to walkingSpeed, shots destroyed, target dropped and waypoint walking resumed. A hostile
	/// enemy also clears the shared GameData.playerUnderAttack flag.
	/// </summary>
	public void endAttack ()
	{
		isAttacking = false;
		clearShots ();
		if (!isGuard && !isFriendly && oldTag != null) {
			tag = oldTag;
		}
		anim [detectedAnimations [1]].speed = walkingSpeed;

		if (!isFriendly && GameData.playerUnderAttack) {
			GameData.playerUnderAttack = false;
		}
		fuzzycount = 0;
		fuzzyBehaviourToggle = false;
		patrolSpeed = walkingSpeed;
		walkingWayPoints = true;
		lastVisibleObject = null;
		isShooting = false;
		isFiering = false;
	}

	/// <summary>
	/// Holds the enemy at a reached waypoint for a random break from breakTimeWaypoint while
	/// showing imageOnWaypoint; WaypointsWalk does nothing until isOnWaypoint is cleared here.
	/// </summary>
	IEnumerator WaitOnWaypoit ()
	{
		if (isOnWaypoint) {
			
			messageImage = imageOnWaypoint;
			isMessage = true;
			yield return new WaitForSeconds (UnityEngine.Random.Range (breakTimeWaypoint.x, breakTimeWaypoint.y));
			isMessage = false;
			isOnWaypoint = false;
		}
		yield return null;
	}


	/// <summary>
	/// Shows a state icon for a random time from messageTimeSpan; isMessage keeps a new display
	/// from starting while one is shown, so the per-tick calls from the walk methods start at most
	/// one at a time.
	/// </summary>
	IEnumerator ActionsInWalking ()
	{
		if (!isMessage && !isOnWaypoint) { 
			if (!isAttacking) {
				messageImage = imageOnWalk;
			} else if (isFriendly) {
				messageImage = imageWalkTo;
			} else {
				messageImage = imageOnAttack;
			}
			isMessage = true;

			yield return new WaitForSeconds (UnityEngine.Random.Range (messageTimeSpan.x, messageTimeSpan.y));

			isMessage = false;
		}
		yield return null;
	}

	/// <summary>
	/// Fires one shot, then blocks further shots through isFiering for a random time between
	/// patrolSpeed and 3 seconds. Only hostile enemies or guards spawn a projectile: a copy of
	/// WeaponObject, or an empty object without one, tagged Shot and given an EnemyDamage naming
	/// the tag it damages. Guards aim damage at their target's tag, others at playerTag.
	/// </summary>
	IEnumerator Fiering ()
	{
		if (!isFiering && !GameData.isKnockOut) {
			isFiering = true;

			messageImage = imageOnAttack;

			if (!isFriendly || isGuard) {
				anim.Play(detectedAnimations[2]);
				Vector3 newPosition = transform.position;
				Quaternion newRotation = Quaternion.LookRotation (transform.forward);
				Vector3 offset = new Vector3 (offSetShoot.x, offSetShoot.y, offSetShoot.z);
				Vector3 place = new Vector3 ();
				// The offset is rotated into the facing direction, e.g. offSetShoot (0, 0, -0.08)
				// puts the shot 0.08 units back along transform.forward.
				place = newPosition + newRotation * offset;
				ShootingSkript newShot = new ShootingSkript ();
				newShot.shootPosition = place;
				newShot.shot = WeaponObject != null ? Instantiate (WeaponObject, place, newRotation) : new GameObject ();
				newShot.shot.transform.SetPositionAndRotation (place, newRotation);
				newShot.shot.transform.parent = transform.parent;

				if (WeaponObject != null)
					newShot.shot.GetComponent<MeshRenderer> ().material = WeaponMaterial;
				newShot.shot.tag = "Shot";
				newShot.shot.AddComponent<EnemyDamage> ();
				newShot.shot.GetComponent<EnemyDamage> ().damage = minimalDamage;
				if (isGuard) {
					newShot.shot.GetComponent<EnemyDamage> ().damagingTag = lastVisibleObject.tag;
				} else {
					newShot.shot.GetComponent<EnemyDamage> ().damagingTag = playerTag;
				}
				newShot.shot.GetComponent<EnemyDamage> ().shooterName = name;
				newShot.shootTime = 0;
				newShot.shot.SetActive (true);
				SimultaneausShots.Add (newShot);
				isShooting = true;
			}
			yield return new WaitForSeconds (UnityEngine.Random.Range(patrolSpeed, 3f));
			isFiering = false;
		}
		yield return null;
	}

	/// <summary>
	/// Turns the enemy a fraction Time.deltaTime * inTime of the way toward the surface under a ray
	/// hit, with the hit normal as up. isRotate lets only one rotation coroutine act at a time and
	/// is released after one yielded frame.
	/// </summary>
	public IEnumerator RotateToRaycastHitObject (RaycastHit hit, float inTime)
	{
		if (!isRotate) {
			isRotate = true;
			if (transform.rotation != hit.collider.transform.rotation) {
				Vector3 newDirektion = Vector3.Cross (transform.right, hit.normal);
				if (newDirektion != Vector3.zero) {
					if (canFly) {
						newDirektion.y = 0;
					}
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (newDirektion, hit.normal), Time.deltaTime * inTime);
				}
			}
		}
		yield return null;
		isRotate = false;
	}

	/// <summary>
	/// Turns a fraction Time.deltaTime * inTime of the way toward the target point per call; flyers
	/// ignore the height difference so they stay level.
	/// </summary>
	IEnumerator RotateToTargetPosition (Vector3 targetPosition, float inTime)
	{
		if (!isRotate) {
			isRotate = true;
			Vector3 newDirektion = (targetPosition - transform.position);

			if (newDirektion != Vector3.zero) {
				if (canFly) {
					newDirektion.y = 0;
				}
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (newDirektion), Time.deltaTime * inTime);
			}
		}
		yield return null;
		isRotate = false;
	}

	/// <summary>
	/// Turns a fraction of the way toward a facing built from world forward; SurvaceDetection
	/// starts this when a free fall begins.
	/// </summary>
	IEnumerator RotateToBottom (float inTime)
	{
		if (!isRotate) {
			isRotate = true;
			Vector3 direction = Vector3.Cross (transform.right, Vector3.forward);
			Quaternion targetRotation = Quaternion.LookRotation (direction, Vector3.forward);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * inTime);
		}
		yield return null;
		isRotate = false;
	}

	/// <summary>
	/// True for two seconds after each hit, during which OnGUI shows the health percentage instead
	/// of the state icon.
	/// </summary>
	bool isGetHit = false;
	IEnumerator getHitWaiting() {
		isGetHit = true;
		yield return new WaitForSeconds (2);
		isGetHit = false;
	}

	/// <summary>
	/// Destroys the projectile objects but leaves their entries in SimultaneausShots; FixedUpdate
	/// removes entries whose shot is gone, one per tick.
	/// </summary>
	void clearShots ()
	{
		foreach (ShootingSkript s in SimultaneausShots) {
			if (s.shot != null) {
				Destroy (s.shot);
			}
		}
	}

	/// <summary>
	/// Handles a hit: starts the health display, applies the friendly-to-hostile or runaway
	/// switches, and only while landed and not knocked out subtracts damage and may start an
	/// attack. At 0 health the enemy is knocked out: it plays clip 2 and animation index 5, hands
	/// over to LootScript when present, disables this component so FixedUpdate and OnGUI stop,
	/// loses its Rigidbody and CapsuleCollider and takes the tag DeathEnemy, which guards watch
	/// for.
	/// </summary>
	public void ApplyDamage (float damage)
	{
		StartCoroutine (getHitWaiting ());
		if (isFriendly) {
			if (unfriendlyAfterHit) {
				isFriendly = false;
			}
			if (isRunawayAfterHit) {
				behaviour = AIBehaviour.coward;
			}
		}

		if (!isKnockOut && islanded) {
			if (!isAttacking && !isFalling) {
				// start attack after x sec if attacked
				StartCoroutine (WaitForAttackBegin ());
			}

			//get DEADLY HIT
			currentHealth -= damage;
			if (currentHealth <= 0) {
				PlayAudioEffect (2, GameData.current.audioEffectLoudness);
				currentHealth = 0;
				isMessage = true;
				messageImage = imageOnDeath;
			} else {
				PlayAudioEffect (1, GameData.current.audioEffectLoudness);
			}
			currentHealth = Mathf.Max (0, currentHealth);
			if (currentHealth == 0) { // KO
				ArchivementManager.SetToInvOrSetStep ("StrikeDown");
				isKnockOut = true;
				clearShots ();
				GameData.playerUnderAttack = false;
				endAttack ();
				anim.Play (detectedAnimations [5], PlayMode.StopAll);
				PlayAudioEffect (2, GameData.current.audioEffectLoudness);
				if (GetComponent<LootScript>() != null) {
					GetComponent<LootScript>().searchForLoot = true;
				}
				GetComponent<EnemyAI> ().enabled = false;
				Destroy (GetComponent<Rigidbody> ());
				Destroy (GetComponent<CapsuleCollider>());
				tag = "DeathEnemy";
			} else {
				anim.CrossFade (detectedAnimations [4]);
				PlayAudioEffect (1, GameData.current.audioEffectLoudness);
			}

		}

	}


	/// <summary>
	/// Runs each tick while not attacking or while an attack is ending. It first checks the
	/// player's distance directly and starts an attack wait for ordinary enemies in reach, then
	/// casts a frontal ray that sweeps up and down; ground hits drive re-planning and the scan
	/// counter, and a hit on the player starts an attack wait too.
	/// </summary>
	void FindTarget ()
	{
		// FLIGHT WEEG
		if (canFly && fuzzycount == fuzzyScannerRate) {
			currentFlightHight = UnityEngine.Random.Range (fromSurfaceToCenter, maxFlightHight);
		}

		RaycastHit hit;
		Ray ray = new Ray ();
		Vector3 offset = transform.position + new Vector3 (offsetFrontalRay.x, offsetFrontalRay.y, offsetFrontalRay.z);
		ray.origin = offset;

		// Example with scannerSpeed 0.15, scanUpMax 0.5 and the start value 0.1: the tilt steps to
		// 0.25 and 0.4, the next step would reach 0.55, so only the direction flips and the tilt
		// then moves down toward -scanDownMax.
		if (isUp) {
			if (floatingValueFrontRay + scannerSpeed >= scanUpMax)
				isUp = !isUp;
			else
				floatingValueFrontRay += scannerSpeed;
		} else {
			if (floatingValueFrontRay - scannerSpeed <= -scanDownMax)
				isUp = !isUp;
			else
				floatingValueFrontRay -= scannerSpeed;
		}

		ray.direction = transform.TransformDirection (Vector3.forward + (Vector3.up * floatingValueFrontRay));
		// The player's position is taken from the first child of GameData.activePlayer, here and
		// throughout this class.
		float dist = Vector3.Distance (GameData.activePlayer.transform.GetChild (0).position, transform.position);

		if (!isGuard && dist <= currentTargetDistance) {

			if (!isAttacking) {
				// start attack after x sec if see player
				StartCoroutine (WaitForAttackBegin ());
				StartCoroutine (RotateToTargetPosition (GameData.activePlayer.transform.GetChild (0).position, patrolSpeed));

				// lastVisibleObject is set here only when Physics.Linecast reports a collider
				// anywhere between the two points.
				if (Physics.Linecast (transform.position, GameData.activePlayer.transform.GetChild (0).position)) {
					lastVisibleObject = GameData.activePlayer.transform.GetChild (0);
				}
			} else {
				//attacks only firs visible player ..
				StartCoroutine (RotateToTargetPosition (GameData.activePlayer.transform.GetChild (0).position, patrolSpeed));
				lastVisibleObject = GameData.activePlayer.transform.GetChild (0);
			}
		}


		if (Physics.Raycast (ray, out hit, currentTargetDistance)) {
			if (!isAttacking && walkingGroundNames.Contains (hit.collider.transform.name)) {
				// A climber that has reached its last waypoint re-plans as soon as the scan sees
				// ground again.
				if (canClimb && Waypoints.Count > 0 && curWayPoint >= Waypoints.Count - 1) {
					SetDynamicWaypoints ();
				}
				// Counts only the first ground hit after a miss, and only while heading for
				// waypoint 1.
				if (!findObject && curWayPoint == 1) {
					fuzzycount++;
				}

				// Exceeding the threshold, or having no waypoints, restarts the count and draws a
				// new threshold.
				if ((fuzzycount > fuzzyScannerRate) || (Waypoints.Count <= 0)) {
					fuzzycount = 0;
					fuzzyScannerRate = Mathf.RoundToInt (UnityEngine.Random.Range ((float)scanRate*0.5f, (float)scanRate*1.5f));
				}

				findObject = true;

			} else if (!isGuard && !isAttacking && (hit.collider.gameObject.tag == playerTag)) {

				// start attack after x sec if see player
				StartCoroutine (WaitForAttackBegin ());
				// The hit object's first child becomes the target, matching the child used for the
				// player elsewhere.
				lastVisibleObject = hit.collider.gameObject.transform.GetChild (0);

				if (!canFly && canClimb) {
					StartCoroutine (RotateToRaycastHitObject (hit, patrolSpeed));
				}
			}
		} else {
			// A miss re-arms the counter above for the next ground hit.
			findObject = false;
			isRotateAroundObject = false;
		}
	}

	/// <summary>
	/// Returns one step away from targetPosition without moving the enemy: the position lerps
	/// toward a point one offset further away by Time.deltaTime * patrolSpeed, e.g. 4 units away
	/// with patrolSpeed 2 and a 0.02 s tick gives a 0.16 step, and the rotation turns toward the
	/// horizontal away direction by Time.deltaTime.
	/// </summary>
	public Point walkAwayFromTarget (Vector3 targetPosition)
	{
		Point retPoint = new Point ();
		Vector3 newDirektion = transform.position - targetPosition;
		if (canFly) {
			newDirektion.y = 0;
		}
		retPoint.rotation = Quaternion.Lerp (transform.rotation, Quaternion.LookRotation (new Vector3 (newDirektion.x, 0, newDirektion.z)), Time.deltaTime);
		retPoint.position = Vector3.Lerp (transform.position, transform.position + newDirektion, Time.deltaTime * patrolSpeed);
		return retPoint;
	}

	/// <summary>
	/// Lerps toward the target by Time.deltaTime * patrolSpeed of the remaining distance, so steps
	/// shrink as it closes in, and turns to face the target horizontally.
	/// </summary>
	public Point walKToTarget (Vector3 targetPosition)
	{
		Point retPoint = new Point ();
		Vector3 newDirektion = targetPosition - transform.position;
		retPoint.position = Vector3.Lerp (transform.position, targetPosition, Time.deltaTime * patrolSpeed);
		if (canFly) {
			newDirektion.y = 0;
		}
		retPoint.rotation = Quaternion.Lerp (transform.rotation, Quaternion.LookRotation (new Vector3 (newDirektion.x, 0, newDirektion.z)), Time.deltaTime);
		return retPoint;
	}

	/// <summary>
	/// Chooses patrolSpeed and the next pose by behaviour while attacking; callers apply the
	/// returned Point. Outside an attack it only sets the walking speed and returns the target
	/// position, with the rotation left at its default, which WaypointsWalk never reads. Every call
	/// also refreshes currentTargetDistance.
	/// </summary>
	public Point SetBehaviour (Vector3 targetPosition)
	{
		Point returnPoint = new Point ();
		SetAverageDistance ();
		if (isAttacking) {
			switch (behaviour) {
				case AIBehaviour.coward:
					// The three fearful patterns flee at attackSpeed divided by 1, 2 or 3 and only
					// turn on the target once it is within minimalDistance.
					if (Vector3.Distance (transform.position, targetPosition) <= minimalDistance) {
						patrolSpeed = attackSpeed;
						returnPoint = walKToTarget (targetPosition);
					} else {
						patrolSpeed = attackSpeed / 1f;
						returnPoint = walkAwayFromTarget (targetPosition);
					}
					break;
				case AIBehaviour.scared:
					if (Vector3.Distance (transform.position, targetPosition) <= minimalDistance) {
						patrolSpeed = attackSpeed;
						returnPoint = walKToTarget (targetPosition);
					} else {
						patrolSpeed = attackSpeed / 2f;
						returnPoint = walkAwayFromTarget (targetPosition);
					}
					break;
				case AIBehaviour.attentively:
					if (Vector3.Distance (transform.position, targetPosition) <= minimalDistance) {
						patrolSpeed = attackSpeed;
						returnPoint = walKToTarget (targetPosition);
					} else {
						patrolSpeed = attackSpeed / 3f;
						returnPoint = walkAwayFromTarget (targetPosition);
					}
					break;
				case AIBehaviour.normal:
					// normal stays in place and returns an identity rotation.
					patrolSpeed = 0f;
					returnPoint.position = transform.position;
					returnPoint.rotation = Quaternion.identity;
					break;
				case AIBehaviour.courageous:
					patrolSpeed = attackSpeed / 3f;
					returnPoint = walKToTarget (targetPosition);
					break;
				case AIBehaviour.veryBrave:
					patrolSpeed = attackSpeed / 2f;
					returnPoint = walKToTarget (targetPosition);
					break;
				case AIBehaviour.suicidal:
					patrolSpeed = attackSpeed / 1f;
					returnPoint = walKToTarget (targetPosition);
					break;
				case AIBehaviour.searchingly:
					// searchingly walks in until minimalDistance, then flees at attackSpeed; the
					// toggle stays set until startAttack or endAttack clears it, and flyers pick a
					// new height once at the switch.
					if (!fuzzyBehaviourToggle && Vector3.Distance (transform.position, targetPosition) >= minimalDistance) {
						patrolSpeed = walkingSpeed;
						returnPoint = walKToTarget (targetPosition);
					} else {
						patrolSpeed = attackSpeed;
						returnPoint = walkAwayFromTarget (targetPosition);
						if (canFly && !fuzzyBehaviourToggle) {
							currentFlightHight = UnityEngine.Random.Range (fromSurfaceToCenter, maxFlightHight);
						}
						fuzzyBehaviourToggle = true;
					}
					break;
				case AIBehaviour.irritating:
					// irritating oscillates: it closes to minimalDistance, flees until
					// currentTargetDistance / 1.1, then closes again, e.g. 21 gives a turn-back
					// point near 19.1.
					if (!fuzzyBehaviourToggle && Vector3.Distance (transform.position, targetPosition) >= minimalDistance) {
						patrolSpeed = attackSpeed;
						returnPoint = walKToTarget (targetPosition);
					} else if (fuzzyBehaviourToggle && Vector3.Distance (transform.position, targetPosition) >= (currentTargetDistance / 1.1f)) {
						fuzzyBehaviourToggle = false;
						patrolSpeed = attackSpeed;
						returnPoint = walKToTarget (targetPosition);
					} else {
						patrolSpeed = attackSpeed;
						returnPoint = walkAwayFromTarget (targetPosition);
						if (canFly && !fuzzyBehaviourToggle) {
							currentFlightHight = UnityEngine.Random.Range (fromSurfaceToCenter, maxFlightHight);
						}
						fuzzyBehaviourToggle = true;
					}
					break;
			}
		} else {
			patrolSpeed = walkingSpeed;
			returnPoint.position = targetPosition;
		}
		return returnPoint;
	}


	/// <summary>
	/// Moves an attacking enemy with the pose from SetBehaviour. A friendly one follows until
	/// minimalDistance and then only turns; a hostile one closes to currentFieringDistance, then
	/// stands, fires through Fiering and keeps turning toward the target. Nothing happens while
	/// airborne or without a target.
	/// </summary>
	void AttackWalk (Transform target)
	{
		if (islanded && target != null) {


			if (makeObjectMessage) {
				StartCoroutine (ActionsInWalking ());
			}

			Point newPosition = SetBehaviour (target.position);

			float distanceToAttacker = Vector3.Distance (transform.position, target.position);

			if (isFriendly) {
				if (distanceToAttacker > minimalDistance) {
					if (!anim.IsPlaying (detectedAnimations [1])) {
						anim.CrossFade (detectedAnimations [1]);
						// Only on the frame the walk clip starts does the animation run at
						// attackSpeed; later frames take the speed chosen by SetBehaviour.
						patrolSpeed = attackSpeed;
					}
					anim [detectedAnimations [1]].speed = patrolSpeed;
					transform.rotation = newPosition.rotation;
					transform.position = newPosition.position;
				} else {
					if (!anim.IsPlaying (detectedAnimations [0])) {
						anim.Play (detectedAnimations [0], PlayMode.StopAll);
						patrolSpeed = 0;
					}
					transform.rotation = newPosition.rotation;
				}
			} else {
				if (distanceToAttacker > currentFieringDistance) {
					if (!anim.IsPlaying (detectedAnimations [1])) {
						anim.CrossFade (detectedAnimations [1]);
						patrolSpeed = attackSpeed;
					}
					anim [detectedAnimations [1]].speed = patrolSpeed;
					transform.rotation = newPosition.rotation;
					transform.position = newPosition.position;
				} else { // stay
					StartCoroutine (Fiering ());

					if (!anim.IsPlaying (detectedAnimations [0])) {
						anim.Play (detectedAnimations [0], PlayMode.StopAll);
					}
					transform.rotation = newPosition.rotation;
				}
			}
		}
	}


	/// <summary>
	/// Guard variant used while the player is under attack: the same approach-and-fire logic as the
	/// hostile branch of AttackWalk, without the friendly follow mode.
	/// </summary>
	void AttackWalkGuard (Transform target)
	{
		if (islanded && target != null) {

			if (makeObjectMessage) {
				StartCoroutine (ActionsInWalking ());
			}

			Point newPosition = SetBehaviour (target.position);

			float distanceToAttacker = Vector3.Distance (transform.position, target.position);
			if (distanceToAttacker > currentFieringDistance) {
				if (!anim.IsPlaying (detectedAnimations [1])) {
					anim.CrossFade (detectedAnimations [1]);
					patrolSpeed = attackSpeed;
				}
				anim [detectedAnimations [1]].speed = patrolSpeed;
				transform.rotation = newPosition.rotation;
				transform.position = newPosition.position;
			} else { // stay on place
				StartCoroutine (Fiering ());

				if (!anim.IsPlaying (detectedAnimations [0])) {
					anim.Play (detectedAnimations [0], PlayMode.StopAll);
					patrolSpeed = 0;
				}
				transform.rotation = newPosition.rotation;
			}
		}
	}






	/// <summary>
	/// Walks toward the current waypoint, lifted by currentFlightHight for flyers. Arrival is
	/// tested on the horizontal plane only, e.g. a waypoint 0.6 units away sideways with
	/// minimalDistance 1 counts as reached at any height. On arrival it pauses via WaitOnWaypoit
	/// and advances the index, and past the end it re-plans and restarts at 0.
	/// </summary>
	void WaypointsWalk ()
	{
		if ((Waypoints.Count > 0) && !isOnWaypoint && !isAttacking && islanded && !isFalling) {


			Vector3 newPosition = SetBehaviour (Waypoints [curWayPoint]).position;

			if (canFly) {
				newPosition += new Vector3 (0, currentFlightHight, 0);
			}

			if ( (Vector3.Distance(new Vector3(transform.position.x,0, transform.position.z), new Vector3(Waypoints[curWayPoint].x, 0, Waypoints[curWayPoint].z)) <= minimalDistance) && (Waypoints.Count > 0)) {
				if (!isOnWaypoint) {
					isOnWaypoint = true;
					StartCoroutine (WaitOnWaypoit ());
					curWayPoint++;
					if (canFly) {
						currentFlightHight = UnityEngine.Random.Range (fromSurfaceToCenter, maxFlightHight);
					}
					if (curWayPoint > Waypoints.Count - 1) {
						if (!isAttacking && !attackingProcessWait && !isEndingAttack) SetDynamicWaypoints ();
						if (canFly) {
							fuzzycount = 0;
							fuzzyScannerRate = Mathf.RoundToInt (UnityEngine.Random.Range ((float)scanRate * 0.5f, (float)scanRate * 1.5f));
						}
						curWayPoint = 0;
					}
				}
			} else {
				if (makeObjectMessage) {
					StartCoroutine (ActionsInWalking ());
				}
			}
			if (!isOnWaypoint) {
				if (!anim.IsPlaying (detectedAnimations [1])) {
					anim.CrossFade (detectedAnimations [1]);
				}
				anim [detectedAnimations [1]].speed = patrolSpeed;

				Vector3 newDirektion = newPosition - transform.position;
				newDirektion.y = 0;
				// Turns toward the target, re-plans when anything other than itself blocks the
				// line from the front ray offset to the target, and moves at most Time.deltaTime *
				// patrolSpeed toward it.
				if (newDirektion != transform.position && newDirektion != Vector3.zero) {
					transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.LookRotation (newDirektion), patrolSpeed * 4 * Time.deltaTime);
					RaycastHit hit;
					if (Physics.Linecast (transform.position + offsetFrontalRay, newPosition, out hit)) {
						if (hit.transform != transform) SetDynamicWaypoints ();
					}
					transform.position = Vector3.MoveTowards (transform.position, newPosition, Time.deltaTime * patrolSpeed);
				}
			}
		}
	}

	/// <summary>
	/// Keeps the enemy on walkable ground, or at flight height, with a ray along -transform.up from
	/// fromSurfaceToCenter above the pivot. A hit on walkable ground lands it, aligns non-flyers to
	/// the surface normal and rebuilds waypoints when none exist; no hit moves it down and, after
	/// fallingThreshhold seconds without ground, switches to falling.
	/// </summary>
	void SurvaceDetection ()
	{
		if (!isKnockOut) {
			RaycastHit hit;
			Vector3 offset = transform.position + new Vector3 (offsetSurfaceRay.x, offsetSurfaceRay.y, offsetSurfaceRay.z);
			offset.y += fromSurfaceToCenter;
			// distanz zum boden
			float d;
			if (canFly && !isAttacking) {
				d = currentFlightHight;
			} else if(canFly && isAttacking) {
				// A flyer hovers at currentFlightHight until it is horizontally within a third of
				// currentTargetDistance of the target, e.g. 4 units for 12, then drops to
				// fromSurfaceToCenter.
				if (Vector3.Distance (new Vector3 (transform.position.x, 0, transform.position.z), new Vector3 (lastVisibleObject.position.x, 0, lastVisibleObject.position.z)) > (currentTargetDistance / 3)) {
					d = currentFlightHight;
				} else {
					d = fromSurfaceToCenter;
				}
			} else {
				d = fromSurfaceToCenter;
			}


			if (Physics.Raycast (offset, -transform.up, out hit, d)) {
				// zum wasser
				if (hit.collider.name == "Water" && canFly)
					currentFlightHight += Time.deltaTime;

				// Only collider names listed in walkingGroundNames count as ground; other hits
				// merely reset the falling counter below.
				if (walkingGroundNames.Contains (hit.collider.transform.name)) {
					// On ground objects without the Terrain or WalkableObject tag, a moving enemy
					// is nudged up along its own up axis each tick.
					if (!hit.transform.CompareTag ("Terrain") && !hit.transform.CompareTag ("WalkableObject") && patrolSpeed > 0) {
						transform.position = Vector3.Lerp (transform.position, transform.position + transform.up, patrolSpeed * Time.deltaTime);
					}
					// wenn nicht fliegt und eintauht an der rotation des boden anpassen
					if (!canFly && !isFalling && transform.rotation != hit.collider.transform.rotation) {
						transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.LookRotation (Vector3.Cross (transform.right, hit.normal), hit.normal), Time.deltaTime * patrolSpeed*10);
					}

					if (!islanded) {
						islanded = true;
					}

					if (!canFly) {
						isFalling = false;
					}

					if (!isAttacking && Waypoints.Count <= 0) {
						SetDynamicWaypoints ();
					}
				}
				isFallingCounter = 0;
			} else { // no ground
				Vector3 newDownDistanz;

				// Below world height 0 the enemy is put back at height 1.2 before the descent
				// continues.
				if (transform.position.y < 0) {
					newDownDistanz = transform.position - transform.up;
					transform.position = new Vector3(transform.position.x, 1.2f, transform.position.z);
				} else {
					newDownDistanz = transform.position - transform.up;
				}

				// falling
				if (!islanded) {
					isFallingCounter += Time.deltaTime;

					// After fallingThreshhold seconds without ground a non-flyer is marked falling
					// and the counter restarts.
					if (isFallingCounter > fallingThreshhold && !canFly) {
						isFalling = true;
						isFallingCounter = 0;
					}
					// nach Unten
					transform.position = Vector3.Lerp (transform.position, newDownDistanz, surfaceSpeedDown * Time.deltaTime);
				} else { // freier fall

					// A landed enemy marked falling drops at fallingSpeed; otherwise it sinks at
					// surfaceSpeedDown while the counter runs.
					if (isFalling && !canFly) {
						transform.position = Vector3.Lerp (transform.position, newDownDistanz, fallingSpeed * Time.deltaTime);
					} else {
						isFallingCounter += Time.deltaTime;
						// nach Unten
						transform.position = Vector3.Lerp (transform.position, newDownDistanz, surfaceSpeedDown * Time.deltaTime);
					}

					// falling
					if (isFallingCounter > fallingThreshhold && !isFalling && !isAttacking) {
						// A landed enemy that keeps missing ground outside an attack starts a free
						// fall: its waypoints are dropped and it turns toward the bottom.
						isFalling = true;
						isFallingCounter = 0;
						ClearWaypoints (); // GET NEW WAYPOINT!
						StartCoroutine (RotateToBottom (patrolSpeed));
					}
				}
			}
		}
	}

	/// <summary>
	/// Per-tick driver, active only while not knocked out, within DistanceAllActions of the player
	/// and not loading. Shots move first, then SurvaceDetection updates islanded and isFalling,
	/// which the later steps read. The attack-end check or FindTarget runs before movement, so the
	/// movement step of the same tick uses their state changes. Out of range the enemy idles with
	/// patrolSpeed 0.
	/// </summary>
	void FixedUpdate ()
	{
		float distanceBetweenPlayer = Vector3.Distance (transform.position, GameData.activePlayer.transform.GetChild (0).position);
		if (!isKnockOut && distanceBetweenPlayer < DistanceAllActions && !GameData.isLoadingCity) {
			// is shooting
			if (isShooting) {
				if (SimultaneausShots.Count > 0) {
					for (int i = 0; i < SimultaneausShots.Count; i++) {
						if (SimultaneausShots [i].shot != null) {
							// The step grows by shootingSpeed * Time.deltaTime each tick, so shots
							// accelerate: with shootingSpeed 1 and a 0.02 s tick they move 0.02,
							// 0.04, then 0.06 units along their forward axis.
							if (Vector3.Distance (SimultaneausShots [i].shot.transform.position, SimultaneausShots [i].shootPosition) <= currentShootingLength) {
								SimultaneausShots [i].shootTime += shootingSpeed * Time.deltaTime;
								SimultaneausShots [i].shot.transform.position += SimultaneausShots [i].shot.transform.forward * SimultaneausShots [i].shootTime;
							} else {
								Destroy (SimultaneausShots [i].shot);
								// Removing shifts the list, so the loop stops and the remaining
								// shots wait for the next tick.
								SimultaneausShots.Remove (SimultaneausShots [i]);
								break;
							}
						} else {
							SimultaneausShots.Remove (SimultaneausShots [i]);
							break;
						}
					}
				} else {
					isShooting = false;
				}
			}

			SurvaceDetection ();

			if (isAttacking && !isEndingAttack) {
				if (isGuard) {
					// Guards end their attack only once ApplyDamage has knocked out and retagged
					// their target.
					if (lastVisibleObject.tag == "DeathEnemy") {
						StartCoroutine (WaitForAttackEnd ());
					}
				} else {
					if (GameData.isKnockOut) {
						endAttack ();
					} else {
						// A 10 % margin over the reach, e.g. 13.2 for 12, before the lingering end
						// starts.
						if (distanceBetweenPlayer > currentTargetDistance * 1.1f) {
							StartCoroutine (WaitForAttackEnd ());
						}
					}
				}
			} else {
				FindTarget ();
			}



			if (isAttacking) {
				// Guards use the guard walk only while the player is under attack; otherwise they
				// follow AttackWalk like other enemies.
				if (isGuard && GameData.playerUnderAttack) {
					AttackWalkGuard (lastVisibleObject);
				} else {
					AttackWalk (lastVisibleObject);
				}
			} else {
				// Friendly guards look for a tagged attacker within targetDistanceAttack of the
				// player and start the delayed attack on it.
				if (isGuard && isFriendly && GameData.playerUnderAttack && !attackingProcessWait) {
					GameObject foundEnemy = getObjectAroundObjectByTag (GameData.activePlayer.transform.GetChild (0).gameObject, enemyTag, targetDistanceAttack);
					lastVisibleObject = foundEnemy != null ? foundEnemy.transform : null;
					if (lastVisibleObject != null) StartCoroutine (WaitForAttackBegin ());
				}


				if (walkingWayPoints) {
					WaypointsWalk ();
				}
			}
		} else {
			if (!anim.IsPlaying (detectedAnimations [0])) {
				anim.Play (detectedAnimations [0], PlayMode.StopAll);
				patrolSpeed = 0;
			}
		}
	}

	/// <summary>
	/// Draws either the state icon or, for two seconds after a hit, the health percentage,
	/// projected from messageAdjustment above the enemy through myGuiCamera. Positions are flipped
	/// with Screen.height because screen space counts y from the bottom and GUI space from the top;
	/// a positive z limits drawing to points in front of the camera.
	/// </summary>
	void OnGUI ()
	{
		if (!isGetHit) {
			if (isMessage && makeObjectMessage && !GameData.isHitDefinedObjects) {
				worldPosition = new Vector3 (transform.position.x, transform.position.y + messageAdjustment, transform.position.z);
				screenPosition = myGuiCamera.WorldToScreenPoint (worldPosition);

				if (!isKnockOut && screenPosition.x < Screen.width && screenPosition.x > 0 && screenPosition.z > 0) {
					if (GameData.current.getFirstPersonCamera) {
						GUI.Label (new Rect (
							screenPosition.x - (GameData.buttonSmall / 4),
							Screen.height - screenPosition.y - (GameData.buttonSmall / 2),
							GameData.buttonSmall / 2,
							GameData.buttonSmall / 2
						), messageImage, GameData.current.style);
					} else {
						GUI.Label (new Rect (
							screenPosition.x - (GameData.buttonSmall / 4),
							Screen.height - screenPosition.y - (GameData.buttonSmall / 2),
							GameData.buttonSmall / 2,
							GameData.buttonSmall / 2
						), messageImage, GameData.current.style);
					}
				}
			}
		} else {
			worldPosition = new Vector3 (transform.position.x, transform.position.y + messageAdjustment, transform.position.z);
			screenPosition = myGuiCamera.WorldToScreenPoint (worldPosition);

			if (!isKnockOut && screenPosition.x < Screen.width && screenPosition.x > 0 && screenPosition.z > 0) {
				if (GameData.current.getFirstPersonCamera) {

					// The label text is currentHealth as a share of maxHealth, e.g. 35 of 100
					// shows 35 %.
					GUI.Label (new Rect (
						screenPosition.x,
						2* GameData.buttonSmall,
						Screen.height - screenPosition.y - GameData.buttonSmall,
						GameData.buttonSmall
					), ((currentHealth / maxHealth) * 100).ToString ("0") + " %", GameData.current.styleRedSmallCenter);

				} else {
					GUI.Label (new Rect (
						screenPosition.x,
						Screen.height - screenPosition.y - GameData.buttonSmall,
						GameData.buttonSmall,
						GameData.buttonSmall
					), ((currentHealth / maxHealth) * 100).ToString ("0") + " %", GameData.current.styleRedSmallCenter);
				}
			}
		}
	}

	/// <summary>
	/// Lock for the rotation coroutines, released one frame after each turn.
	/// </summary>
	public bool isRotate = false;
	public bool isRotateAroundObject = false;
	/// <summary>
	/// Attacks, damage and waypoint walking all wait for this to become true.
	/// </summary>
	public bool islanded = false;
	public bool isFalling = false;
	/// <summary>
	/// Seconds spent without ground under the surface ray, compared against fallingThreshhold.
	/// </summary>
	public float isFallingCounter = 0;
	public bool isAttacking;
	/// <summary>
	/// Held by WaitForAttackBegin during its delay; a second WaitForAttackBegin started meanwhile
	/// does nothing.
	/// </summary>
	private bool attackingProcessWait = false;
	public bool isFiering;
	public bool walkingWayPoints = false;
	public bool isOnWaypoint = false;
	/// <summary>
	/// Index into Waypoints; ClearWaypoints and the wrap in WaypointsWalk reset it to 0.
	/// </summary>
	public int curWayPoint = 0;
	public float currentFlightHight;
	public bool findObject;
	/// <summary>
	/// Reentry guard for SetDynamicWaypoints.
	/// </summary>
	public bool isSettingNewWaypoints = false;
	/// <summary>
	/// Tag saved by startAttack for endAttack to restore.
	/// </summary>
	private string oldTag;
	private bool isEndingAttack;

	[Header ("--> Watchman:")]
	public bool isKnockOut;
	public float knockOutTime = 15f;

	/// <summary>
	/// Tag hostile attackers take during an attack, and the tag friendly guards search for.
	/// </summary>
	public string enemyTag = "Enemy";
	public string playerTag = "Player";

	/// <summary>
	/// Clip names padded to six entries by getAnimations; indices stand for roles, not particular
	/// names.
	/// </summary>
	private List<string> detectedAnimations;

	public float behaviourSpeedModificator;

	/// <summary>
	/// Current movement and animation speed, rewritten by each SetBehaviour call and zeroed while
	/// idle; also the lower bound of the firing pause and the turning rate of the rotation
	/// coroutines.
	/// </summary>
	public float patrolSpeed;


	// SET BEST WAYPOINETS AROUND..
	public bool SetNextWaypoint (RaycastHit hit)
	{
		// Turns the three corners of the hit mesh triangle into waypoints: each corner is raised
		// by twice fromSurfaceToCenter, moved to world space and kept when its height reaches
		// waypointThreshold_Y. The kept corners replace Waypoints in random order, and the result
		// tells whether any was kept. The collider must be a MeshCollider; a triangle index of 0
		// or less returns false and leaves Waypoints untouched.
		if (hit.triangleIndex <= 0)
			return false;

		MeshCollider meshCollider = hit.collider as MeshCollider;
		Mesh m = meshCollider.sharedMesh;

		Vector3[] vertices = m.vertices;
		int[] triangles = m.triangles;
		Vector3 p0 = vertices [triangles [hit.triangleIndex * 3 + 0]];
		p0.y += fromSurfaceToCenter * 2;
		Vector3 p1 = vertices [triangles [hit.triangleIndex * 3 + 1]];
		p1.y += fromSurfaceToCenter * 2;
		Vector3 p2 = vertices [triangles [hit.triangleIndex * 3 + 2]];
		p2.y += fromSurfaceToCenter * 2;
		Transform hitTransform = hit.collider.transform;
		Vector3[] points = new Vector3[3];
		points [0] = hitTransform.TransformPoint (p0);
		points [1] = hitTransform.TransformPoint (p1);
		points [2] = hitTransform.TransformPoint (p2);
		float[] distance = new float[3];
		distance [0] = Vector3.Distance (transform.position, p0);
		distance [1] = Vector3.Distance (transform.position, p1);
		distance [2] = Vector3.Distance (transform.position, p2);

		bool foundNotZeroDirekktion = false;
		List<Vector3> foundValues = new List<Vector3> ();
		for (int i = 0; i < distance.Length; i++) {
			if (points [i].y >= waypointThreshold_Y) {
				foundNotZeroDirekktion = true;
				foundValues.Add (points [i]);
			}
		}

		// Waypoints are cleared even when no corner qualifies, leaving the list empty for
		// SurvaceDetection to refill.
		ClearWaypoints ();

		int anz_Values = foundValues.Count;
		for (int i = 0; i < anz_Values; i++) {
			// Each pass draws through RandomElement and removes the drawn value, for as many
			// passes as corners were kept.
			Vector3 rand = foundValues.RandomElement ();
			Waypoints.Add (rand);
			foundValues.Remove (rand);
		}

		return foundNotZeroDirekktion;
	}

	// FINDE PUNKTE
	public void SetDynamicWaypoints ()
	{
		// Searches for walkable ground by rotating the enemy itself: at up to nine steps ahead it
		// casts a ray downward from the step point, turning by 10, 20 and so on up to 350 degrees
		// between tries. A full unsuccessful inner loop adds 6300 degrees, leaving the enemy half
		// a turn from where that loop began, and after a hit it keeps the heading reached.
		// Non-flyers then try forward rays against walls the same way, and if both fail a side
		// point and a forward point are used.
		if (!isSettingNewWaypoints && !isAttacking) {
			isSettingNewWaypoints = true;
			RaycastHit hit;
			const int range = 10;
			Vector3 origin;
			Vector3 direction;
			float distance;
			bool foundWaypoint = false;

			//--------------------------- first ray from center -> foward down //////////////////

			for (int i = 1; i < range; i++) {
				if (foundWaypoint) {
					break;
				}
				for (int j = 1; j < 36; j++) {
					origin = (transform.position + transform.forward * (float)i);
					origin.y += fromSurfaceToCenter;
					direction = -transform.up;
					if (canFly) {
						distance = maxFlightHight;
					} else {
						distance = 2f; // NO FLIGHT
					}

					if (Physics.Raycast (origin, direction, out hit, distance)) {
						if (walkingGroundNames.Contains (hit.collider.transform.name)) {
							// foundWaypoint is set whatever SetNextWaypoint returns; an empty list
							// is refilled by SurvaceDetection on a later ground hit.
							SetNextWaypoint (hit);
							foundWaypoint = true;
							break;
						}
					}
					transform.rotation *= Quaternion.Euler (0, 10 * j, 0);
				}
			}

			//--------------------------- second ray from center -> foward middle wall  //////////////////

			if (!canFly && !foundWaypoint) {
				for (int i = 1; i < range; i++) {
					if (foundWaypoint) {
						break;
					}
					for (int j = 1; j < 36; j++) {
						origin = (transform.position + transform.forward * (float)i);
						origin.y += fromSurfaceToCenter;
						direction = transform.forward;
						distance = 2f; 

						if (Physics.Raycast (origin, direction, out hit, distance)) {
							if (walkingGroundNames.Contains (hit.collider.transform.name)) {
								SetNextWaypoint (hit);
								foundWaypoint = true;
								break;
							}
						}
						transform.rotation *= Quaternion.Euler (0, 10 * j, 0);
					}
				}
			}

			//--------------------------- dumm fuzzy values .. right, left  //////////////////

			if (!foundWaypoint) {
				ClearWaypoints ();
				if (Extensions.GetRandomBoolean()) {
					origin = transform.position + transform.right;
					origin.y += fromSurfaceToCenter;
					Waypoints.Add (origin);
				} else {
					origin = transform.position - transform.right;
					origin.y += fromSurfaceToCenter;
					Waypoints.Add (origin);
				}
				origin = transform.position + transform.forward;
				origin.y += fromSurfaceToCenter;
				Waypoints.Add (origin);
			}

			// The first plan of an enemy not yet on ground places it on the first waypoint, lifted
			// by fromSurfaceToCenter, and marks it landed.
			if (Waypoints.Count > 0 && !islanded) {
				transform.position = Waypoints [0] + (new Vector3 (0, fromSurfaceToCenter, 0));
				islanded = true;

				if (!canFly) {
					isFallingCounter = 0;
					isFalling = false;
				}
			}

			// start walk
			if (!walkingWayPoints)
				walkingWayPoints = true;
			// Any re-plan also ends a fall and restarts the falling counter.
			isFalling = false;
			isFallingCounter = 0;
			isSettingNewWaypoints = false;
		}
	}

	/// <summary>
	/// Resets the index even when the list is already empty, so the next list is read from its
	/// start.
	/// </summary>
	private void ClearWaypoints ()
	{
		if (Waypoints.Count > 0) {
			Waypoints.Clear ();
		}
		curWayPoint = 0;
	}

	/// <summary>
	/// number indexes audioEffectClips, where 1 is played on hits and 2 on knockout, so the list
	/// needs at least three entries; the object also needs an AudioSource.
	/// </summary>
	void PlayAudioEffect (int number, float loudness)
	{
		if (GameData.current.audioEffects)
			GetComponent<AudioSource> ().PlayOneShot (audioEffectClips [number], loudness);
	}


}
