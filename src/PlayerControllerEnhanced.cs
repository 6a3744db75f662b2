/*
 * Moves a character and reacts to what it stands on or faces. Touch zones, a gamepad or keys set
 * shared direction and action flags. Update turns those flags into animation, walking speed in
 * GameData.playerSpeed, jumps and shots. FixedUpdate advances live projectiles, casts a downward
 * ray to decide whether the body has ground, and sweeps a forward ray that drives pickups,
 * pushing, dialogs and building screens; then it applies gravity and translates the body. Results
 * leave mostly through GameData fields and by enabling GUI components on GUICamera, and OnGUI
 * draws the matching buttons and labels.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using System.Linq;
using UnityEngine.Purchasing;
using System.Xml.Serialization;

public class PlayerControllerEnhanced:MonoBehaviour{

	/// <summary>
	/// minimalObjectDistance scales the forward ray. The ray starts a quarter of this value ahead
	/// of the pivot and half of it above, and reaches 2.5 times it, so 0.25 gives a 0.625 ray. It
	/// is also the height a picked object is raised.
	/// </summary>
	[Header("Player Settings:")]
	public float minimalObjectDistance = 0.25f;
	/// <summary>
	/// Half of this value lifts the downward ray's origin along the body's up axis. Added to
	/// rayOffsetLengthY it gives the ray's base length: 0.04 + 0.005 = 0.045.
	/// </summary>
	public float fromSurfaceToCenter = 0.04f;
	/// <summary>
	/// Shifts the downward ray's origin along the body's forward axis, so the ground probe can sit
	/// ahead of or behind the pivot.
	/// </summary>
	[Range(-0.5f, 0.5f)]public float raySourceOffsetZ=0;
	[Range(0, 0.01f)]public float rayOffsetLengthY = 0.005f;
	public float rotationSpeed = 0.5f;
	public float fallingDamageThreshold = 1f;
	public float maxFallingLength = 1.5f;
	private bool surfaceRotation = false;
	/// <summary>
	/// A jump impulse is applied only while jumpTimer is at most this value.
	/// </summary>
	private float antiBunnyHopFactor = 8f;

	[Header("Watchman Functions:")]
	public bool isGrounded = false;
	public bool isSurfaceHit = false;
	/// <summary>
	/// Last forward-ray result; FrontalHitDetection fills it and reads it back within the same
	/// call.
	/// </summary>
	private RaycastHit hit;
	/// <summary>
	/// World height recorded on the first physics step without ground.
	/// </summary>
	public float fallStartLevel = 0f;
	[Header("Watchman Actions:")]
	public bool falling = false;
	private Vector3 contactPoint;
	public bool playerControl = false;
	private float jumpTimer=0f;

	public Vector3 offSetShoot = new Vector3(0f,0.5f,-0.08f);

	public bool isJumping = false;
	public bool isHitTerrain = false;
	public bool haveAnObjectPicked = false;
	public bool hitAnEnemy = false;
	public GameObject enemyIsHit;

	Animation anim;
	private bool walkThroughObject = false;

	public bool isWalking;
	public bool isRotate;

	[Header("Special Settings:")]
	public bool mouseHitObjectInformation;
	public Camera GUICamera;
	/// <summary>
	/// Divides the walking speed gain and cap. It is 1 inside the pad, and 2 in the slow strips
	/// around it or in the pad's lower half.
	/// </summary>
	private byte JoystickSpeedModificator=1;

	public float messageTimer = 2f;
	string messageText = string.Empty;
	private string GUIMessageItemName = string.Empty;
	private string GUIMessageItemDescription = string.Empty;
	private Texture2D GUIMessageItemPicture;
	public float messageAdjustment = 0f;


	[Header("Graphics:")]
	public GUISkin mobileButtonSkin;
	[Header("Object Buttons:")]
	public Texture2D ButtonPushableObject_Off = null;
	private bool BPushIt = false;
	public bool canPushObjects=false;
	public Texture2D ButtonPickableObject_Off = null;
	[Header("Mobile Buttons:")]
	public Texture2D mobileTextureAttackOff = null;
	public Texture2D mobileTextureIsAttackedByEnemy = null;
	bool BFire = false;

	private Vector3 shootPosition;
	public GameObject activeWeaponObject;
	public Texture2D mobileTextureJumpOff = null;
	bool BJump = false;
	public Texture2D mobileTextureWalkOff = null;
	public bool BForward= false;
	public bool BBackward= false;
	public bool BLeft= false;
	public bool BRight= false;
	public Texture2D mobileTexturePickOff = null;
	bool BPickObject= false;
	Transform hitPickableObject = null;
	public bool canPickupObjects;

	Texture2D toggleTex;

	/// <summary>
	/// Set in Awake. Both the touch zones in Update, measured from the screen's bottom-left, and
	/// the pad drawn in OnGUI are built from these values, so the two stay aligned.
	/// </summary>
	private Vector2 JoystickAdjustment = Vector2.zero;
	private Vector2 JoystickSize = Vector2.zero;
	private float JoystickSlowWalkDistance;

	[Header("Messages:")]
	public GUISkin myMessageGuiSkin = null;
	private bool isMessage;
	private float timer = 0f;
	public string timedLootCounter = string.Empty;
	private bool isObjectMessage = false;
	private Vector3 ObjectMessagePosition = Vector3.zero;

	[Header("Finding:")]
	public Vector3 frontRayOffset = new Vector3 (0f, 0f,0f);
	[Range(0.01f,5f)]public float scannerFrontSpeed = 0.5f;
	/// <summary>
	/// Upward tilt added to the forward ray. It swings between -scanFrontDownMax and scanFrontUpMax
	/// while walking and is zero when standing.
	/// </summary>
	private float floatingValueFrontRay = 0.1f;
	public float scanFrontUpMax = 2.0f;
	public float scanFrontDownMax = 1.0f;
	public Vector3 bottomRayOffset = new Vector3 (0f, 0f,0f);
	[Range(0.01f,5f)]public float scannerBottomSpeed = 0.5f;
	private float floatingValueBottomRay = 0.1f;
	/// <summary>
	/// Sweep direction of the forward ray (isUp) and of the downward ray (isUp2).
	/// </summary>
	private bool isUp = true;
	private bool isUp2 = true;
	/// <summary>
	/// Grows by 0.1 per physics step while walking without ground, stretching the downward ray, and
	/// returns to 1 once ground is found.
	/// </summary>
	private float lengthModificatorSurfaceRay = 1f;
	public float scanBottomUpMax = 2.0f;
	public float scanBottomDownMax = 1.0f;

	private bool additionalGeoControlInformations=false;
	/// <summary>
	/// Original parent of the picked object, restored when it is laid down.
	/// </summary>
	private Transform holdParent;
	/// <summary>
	/// inputX feeds grounded turning. Both values come from gamepad axes or from the touch
	/// direction flags.
	/// </summary>
	float inputX = 0f;
	float inputY = 0f;
	public List<string> detectedAnimations;
	Collider col;
	/// <summary>
	/// True while the body is inside any trigger not tagged Terrain.
	/// </summary>
	bool ishitTrigger = false;
	bool isLifting = false;
	bool walkSFXisPlaying = false;

	/// <summary>
	/// Collects the clip names of the child Animation, but only when the list is still empty, so a
	/// list filled beforehand is kept as is.
	/// </summary>
	void getAnimations(){
		
		if(detectedAnimations.Count==0){
			anim = GetComponentInChildren<Animation>();
			detectedAnimations = new List<string> ();
			int t = 0;
			foreach (AnimationState state in anim)
			{
				detectedAnimations.Add (state.name);
				t++;
			}
			// Pads the list to six entries by repeating the last clip, so indexes 0 to 5 are
			// always valid later. Four clips a, b, c, d become a, b, c, d, d, d.
			if(t<6){
				for(int i=t;i<6;i++){
					detectedAnimations.Add (detectedAnimations [t-1]);
				}
			}
			// Clips at indexes 0 and 1 loop and the other four play once. Index 0 starts at once
			// and is the clip returned to whenever movement stops.
			anim [detectedAnimations [0]].wrapMode = WrapMode.Loop;
			anim [detectedAnimations [1]].wrapMode = WrapMode.Loop;
			
			anim [detectedAnimations [2]].wrapMode = WrapMode.Once;
			anim [detectedAnimations [3]].wrapMode = WrapMode.Once;
			anim[detectedAnimations [4]].wrapMode = WrapMode.Once;
			anim[detectedAnimations [5]].wrapMode = WrapMode.Once;
			anim.Play(detectedAnimations [0], PlayMode.StopAll);
		}
	}

	/// <summary>
	/// Lerps from the start rotation to the start Euler angles plus byAngles. Progress grows by
	/// deltaTime/rotateInTime each frame, and the target is fixed at the start. When rotateInTime
	/// is two frame-times, progress rises about 0.5 per frame, so the turn spans about two frames.
	/// </summary>
	IEnumerator RotateTransformInAngles (Transform rotatingTransform, Vector3 byAngles, float rotateInTime)
	{
		var fromAngle = rotatingTransform.rotation;
		var toAngle = Quaternion.Euler(rotatingTransform.eulerAngles + byAngles);

		float timerRotation = 0f;
		while (timerRotation < 1f)    {
			rotatingTransform.rotation = Quaternion.Lerp(fromAngle, toAngle, timerRotation);
			yield return null;
			timerRotation += Time.deltaTime / rotateInTime;
		}
	}

	/// <summary>
	/// Same timing as RotateTransformInAngles. newPosition is an offset added to the starting
	/// position, not an absolute target.
	/// </summary>
	IEnumerator PositionTransformInVector (Transform positioningTransform, Vector3 newPosition, float rotateInTime)
	{
		var fromPos = positioningTransform.position;
		var toPos = positioningTransform.position + newPosition;

		float timerPosition = 0f;
		while (timerPosition < 1f)    {
			positioningTransform.position = Vector3.Lerp(fromPos, toPos, timerPosition);
			yield return null;
			timerPosition += Time.deltaTime / rotateInTime;
		}
	}

	/// <summary>
	/// While grounded, tilts the body so its up axis matches the contact normal. Forward is built
	/// as the cross product of the current right axis and the normal, which keeps the heading. The
	/// blend rate grows with playerSpeed.
	/// </summary>
	IEnumerator RotateToControllerHitObject(ControllerColliderHit hit)
	{
		if(isGrounded){
			if(transform.rotation!=hit.collider.transform.rotation){
				transform.rotation = Quaternion.Lerp(transform.rotation,Quaternion.LookRotation(Vector3.Cross(transform.right, hit.normal),hit.normal), Time.deltaTime * (1f+GameData.playerSpeed));
			}
		}
		yield return null;
	}

	/// <summary>
	/// Aligns the body to a ray hit's normal the same way, skipped on a first-time game or while
	/// turning from input. StartCoroutine runs the body up to its first yield at once, so the
	/// rotation lands inside the calling SurfaceDetection step.
	/// </summary>
	IEnumerator RotateToRaycastHitObject(RaycastHit hit, float inTime)
	{
		if(!GameData.current.isFirstTime&&!isRotate){
				if(transform.rotation!=hit.collider.transform.rotation){
					Vector3 normal = hit.normal;
					transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(Vector3.Cross(transform.right, normal), normal), Time.deltaTime * inTime * (1f+GameData.playerSpeed));
				}
		}
		yield return null;
	}
	/// <summary>
	/// Slerps toward facing forward minus world up, a 45-degree downward look when forward is
	/// level, at a rate of 20 scaled by deltaTime.
	/// </summary>
	void RotateTransformDown(){
		Quaternion targetRotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (transform.forward - Vector3.up), Time.deltaTime * 20);
		transform.rotation = targetRotation;
	}
	/// <summary>
	/// While this component is enabled, isJoyMenuControl is false, so gamepad input drives the
	/// character. Disabling the component hands the gamepad back to menus.
	/// </summary>
	void OnEnable(){
		GameData.isJoyMenuControl = false;
	}
	void OnDisable(){
		GameData.isJoyMenuControl = true;
	}

	/// <summary>
	/// Screen.width/30 and Screen.height/30 are integer divisions. At 1920x1080 the pad offset is
	/// (64, 36) and the pad is a 384-pixel square.
	/// </summary>
	void Awake(){

		JoystickSlowWalkDistance = GameData.buttonSmall;
		JoystickAdjustment = new Vector2 (Screen.width/30, Screen.height/30);
		JoystickSize = new Vector2 (Screen.width/5f, Screen.width/5f);
		getAnimations ();
	}

	/// <summary>
	/// Caches the capsule collider and starts the message countdown at messageTimer.
	/// </summary>
	void Start () {
		col = GetComponent<CapsuleCollider>();
		jumpTimer=0f;
		timer = messageTimer;
	}

	/// <summary>
	/// Rotates first and then moves, in sequence. isLifting makes a call that arrives during a
	/// running lift do nothing, while the caller's reparenting and collider changes still happen.
	/// </summary>
	IEnumerator LiftObject(Transform liftObject,Vector3 rotateByAngles, Vector3 positionChange){
		if(!isLifting){
			isLifting=true;

			yield return StartCoroutine (RotateTransformInAngles (liftObject, rotateByAngles, 2f*Time.deltaTime));
			yield return StartCoroutine (PositionTransformInVector (liftObject, positionChange, 2f*Time.deltaTime));

			isLifting=false;
		}
		yield return null;
	}
	/// <summary>
	/// Each physics step casts a sweeping forward ray. It acts first on the hit's tag and then on
	/// the hit object's name. A miss clears the hit flags, the stored enemy and the object tooltip.
	/// </summary>
	void FrontalHitDetection(){
		Ray ray;
		ray = new Ray ();

		// frontRayOffset is added in world space; the forward and up offsets follow the body. With
		// the defaults the origin is 0.0625 ahead of and 0.125 above the pivot.
		ray.origin =transform.position + frontRayOffset + transform.forward* (minimalObjectDistance / 4f)+transform.up* (minimalObjectDistance/2f);

		// With speed 0.5, up limit 2 and start 0.1, the tilt runs 0.6, 1.1, 1.6 and then only
		// flips direction, because 2.1 would reach the limit. It then runs 1.1 and down to -0.9
		// before flipping again.
		if(isWalking){
			if (isUp) {
				if (floatingValueFrontRay + scannerFrontSpeed >= scanFrontUpMax) {
					isUp = !isUp;
				} else {
					floatingValueFrontRay += scannerFrontSpeed;
				}

			} else {
				if (floatingValueFrontRay - scannerFrontSpeed <= -scanFrontDownMax) {
					isUp = !isUp;
				} else {
					floatingValueFrontRay -= scannerFrontSpeed;
				}
			}
		}else{
			floatingValueFrontRay=0f;
		}

		// The direction is built in body space. A tilt of 1 aims 45 degrees up and -1 aims 45
		// degrees down.
		ray.direction = transform.TransformDirection (Vector3.forward+Vector3.up*(floatingValueFrontRay));
		
		if (Physics.Raycast (ray, out hit, minimalObjectDistance*2.5f)) {
			
			string actualTag = hit.collider.tag;
			switch (actualTag) {
			// Any untagged hit sets isHitDefinedObjects, which halts walking in both update loops.
			// Script_ObjectInformation text is shown in the current language, and any language
			// other than DE falls back to English.
			case "Untagged":
				GameData.isHitDefinedObjects = true;
				
				if (hit.transform.GetComponent<Script_ObjectInformation> () != null) {
					switch (GameData.language) {
					case Language.EN:
					default:
						messageText = hit.transform.GetComponent<Script_ObjectInformation> ().informationEN;
						break;
					case Language.DE:
						messageText = hit.transform.GetComponent<Script_ObjectInformation> ().informationDE;
						break;
					}
					isMessage = true;
					
				}
				
				break;	
			case "NPC":
				
				GameData.isHitDefinedObjects = true;
				if (hit.transform.GetComponent<Script_ObjectInformation> () != null) {

					switch (GameData.language) {
					case Language.EN:
					default:
						messageText = hit.transform.GetComponent<Script_ObjectInformation> ().informationEN;
						break;
					case Language.DE:
						messageText = hit.transform.GetComponent<Script_ObjectInformation> ().informationDE;
						break;
					}
					isMessage = true;

					
				}
				break;
			// StartIt is set once per officer. isHitCityNPC makes the guard in FixedUpdate skip
			// whole physics steps.
			case "PoliceOfficer":
				GameData.isHitDefinedObjects = true;
				if (!hit.collider.transform.GetComponent<Script_Policeman> ().StartIt) {
					GameData.isHitCityNPC = true;
					hit.collider.transform.GetComponent<Script_Policeman> ().StartIt = true;
				}
				break;
			// Stored so a fire press without bullets or a weapon applies melee damage to this
			// object in Update.
			case "Enemy":
				GameData.isHitDefinedObjects = true;
				hitAnEnemy = true;
				enemyIsHit=hit.collider.gameObject;
				break;
			// Acts only for a friendly dealer. It opens the selling screen when the player holds
			// harvested plants, and otherwise shows a message.
			case "Dealer":
				GameData.isHitDefinedObjects = true;
				if(hit.collider.transform.GetComponent<EnemyAI>().isFriendly){
					if(GameData.current.activePlayerData.inventory.harvestedPlants.Count>0){
						GUICamera.GetComponent<GUI_PlantChoice_Selling>().currentDealer = hit.collider.transform.GetComponent<Script_Dealer>().dealer;
						GUICamera.GetComponent<GUI_PlantChoice_Selling> ().enabled = true;
					}else{
						switch (GameData.language) {
						case Language.EN:
							messageText = "You do not have dope to sell.";
							break;
						case Language.DE:
							messageText = "Du hast kein Dope zum verkaufen.";
							break;
						}
						isMessage = true;
					}
				}
				break;
			// The tooltip is set up once per approach and stays until the ray misses. No tooltip
			// is shown while an object is already held.
			case "PickableObject":
				if(!isObjectMessage){
					if(!haveAnObjectPicked){
						ObjectMessagePosition = hit.point;
						GUIMessageItemPicture=ButtonPickableObject_Off;
					switch (GameData.language) {
					case Language.EN:
					default:
						GUIMessageItemName="Transportable";
								GUIMessageItemDescription="If you have the ability to transport, you can wear this item.";
						break;
					case Language.DE:
						GUIMessageItemName="Transportierbar";
								GUIMessageItemDescription="Wenn du die FÃ¤higkeit transportieren hast, kannst du dieses Objekt tragen.";
						break;
					}
					isObjectMessage = true;
					}
				}
				// BPickObject is a toggle request. It is cleared only when the pickup ability
				// exists; without it the request stays pending and walking stays blocked.
				if (BPickObject) {
					if (canPickupObjects) {
						BPickObject = false;
						if (haveAnObjectPicked == false) {
							
							haveAnObjectPicked = true;
							// Makes the object a child of the body so it follows every move, and
							// turns its collider into a trigger so it no longer blocks the body.
							holdParent = hit.transform.parent;
							hit.transform.parent = gameObject.transform;
							hitPickableObject = hit.transform;
							StartCoroutine(LiftObject(hitPickableObject, new Vector3 (0, 0, 45), new Vector3 (0, minimalObjectDistance, 0)));
							hitPickableObject.GetComponent<Collider> ().isTrigger = true;
							switch (GameData.language) {
							case Language.EN:
							default:
								GameData.messageText = hitPickableObject.name + " picked";
								break;
							case Language.DE:
								GameData.messageText = hitPickableObject.name + " aufgehoben";
								break;
							}
							GameData.current.isMessage = true;
							
							
						} else {
							// Reverses the lift on the held object rather than the one currently
							// hit, then restores its saved parent.
							haveAnObjectPicked = false;
							StartCoroutine(LiftObject(hitPickableObject, new Vector3 (0, 0, -45), new Vector3 (0, -minimalObjectDistance, 0)));
							hitPickableObject.GetComponent<Collider> ().isTrigger = false;
							hitPickableObject.parent = holdParent;
							
							switch (GameData.language) {
							case Language.EN:
							default:
								GameData.messageText = hitPickableObject.name + " layed down";
								break;
							case Language.DE:
								GameData.messageText = hitPickableObject.name + " abgelegt";
								break;
							}
							GameData.current.isMessage = true;
							hitPickableObject = null;
						}
						
						
					} else {
						GameData.isHitDefinedObjects = true;
						
					}
				
				}
				
				break;
			// The tooltip is suppressed while BPushIt is set.
			case "PushableObject":
				if(!isObjectMessage && !BPushIt){
					ObjectMessagePosition = hit.point;
					
					GUIMessageItemPicture = ButtonPushableObject_Off;
					switch (GameData.language) {
					case Language.EN:
					default:
						GUIMessageItemName="Movable";
						GUIMessageItemDescription="If you have the ability to push, you can move this object.";
						break;
					case Language.DE:
						GUIMessageItemName="Verschiebbar";
						GUIMessageItemDescription="Wenn du die FÃ¤higkeit schieben besitzt, kannst du dieses Objekt verschieben.";
						break;
					}
					isObjectMessage = true;
				}
				
				// The target is the object's position plus the body's rotation applied to forward
				// times deltaTime, reached by a lerp of deltaTime*runSpeed. With dt 0.02 and
				// runSpeed 5 the target lies 0.02 ahead, and the object moves a tenth of that,
				// 0.002, per step.
				if (canPushObjects) {
					if(BForward||BPushIt){
						Vector3 NewPosition= hit.transform.position;
						Quaternion quaternionRotation = transform.rotation;
						Vector3 vec3Rotation = Vector3.forward*Time.deltaTime;
						Vector3 targetPosition;
						targetPosition = new Vector3 ();
						targetPosition = NewPosition+quaternionRotation*vec3Rotation;
						hit.collider.transform.position = Vector3.Lerp(hit.transform.position, targetPosition, Time.deltaTime * GameData.runSpeed);
						
						switch (GameData.language) {
						case Language.EN:
						default:
							GameData.messageText = "You push a "+hit.transform.name;
							break;
						case Language.DE:
							GameData.messageText = "Du schiebst einen "+hit.transform.name;
							break;
						}
						GameData.current.isMessage=true;
					}
				}else{
					GameData.isHitDefinedObjects = true;
				}
				break;
			}
			
			// This name-based switch runs after the tag switch on every hit, so one object can
			// trigger both.
			string hittedCollider = hit.collider.transform.name;
			switch (hittedCollider) {
			// Each door case turns the body 180 degrees before opening its screen. The real-estate
			// screen receives the collider's grandparent as the apartment.
			case "BuildingFence":
				GameData.isHitDefinedObjects = true;
				transform.rotation *= Quaternion.Euler (0, 180f, 0);
				GUICamera.GetComponent<GUI_RealEstate>().currentApartment = hit.collider.transform.parent.transform.parent.gameObject;
				GUICamera.GetComponent<GUI_RealEstate> ().enabled = true;
				break;

			case "Door_Apartment":
				
				GameData.isHitDefinedObjects = true;
				// Finds the index of the player's apartment with the same address and resets the
				// room and space indexes. With no match the apartment index stays 0; with a null
				// apartment nothing changes.
				ApartmentMap selectedApartment = hit.collider.transform.parent.GetComponent<Script_Apartment>().apartment;

				if(selectedApartment!=null){
					int counter = 0;
					GameData.current.actualApartmentNumber = 0;
					foreach (ApartmentMap apar in GameData.current.activePlayerData.apartment) {
						if (selectedApartment.apartmentAdress == apar.apartmentAdress) {
							GameData.current.actualApartmentNumber = counter;
							GameData.current.actualRoomNumber = 0;
							GameData.current.actualRoomSpaceNumber = 0;
							break;
						}
						counter++;
					}
				}

				transform.rotation *= Quaternion.Euler (0, 180f, 0);
				GUICamera.GetComponent<GUI_ApartmentScreen>().enabled = true;
				GUICamera.GetComponent<GUI_CityScreen>().enabled = false;
				GUICamera.GetComponent<AdvancedCameraMovings> ().cameraBottomView = true;
				GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				break;

			// Open when the local hour is at least startHour and below endHour. With 9 and 18,
			// 17:59 is open and 18:00 is closed. Otherwise the hours are shown with two decimals.
			case "Door_Shop":
				GameData.isHitDefinedObjects = true;
				if(System.DateTime.Now.Hour>=hit.collider.transform.GetComponent<Script_Building>().startHour && System.DateTime.Now.Hour<hit.collider.transform.GetComponent<Script_Building>().endHour){
					transform.rotation *= Quaternion.Euler (0, 180f, 0);
					GUICamera.GetComponent<GUI_ShopScreen>().currentStore = hit.collider.transform.GetComponent<Script_Shop> ().shop;
					GUICamera.GetComponent<GUI_ShopScreen>().enabled = true;
					GUICamera.GetComponent<GUI_CityScreen>().enabled = false;
					GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);

				}else{
					switch (GameData.language) {
					case Language.EN:
					default:
						GameData.messageText = "closed > opening hours: "+hit.collider.transform.GetComponent<Script_Building>().startHour.ToString("0.00")+" - "+hit.collider.transform.GetComponent<Script_Building>().endHour.ToString("0.00");
						break;
					case Language.DE:
						GameData.messageText = "Geschlossen > Oeffnungszeiten: "+hit.collider.transform.GetComponent<Script_Building>().startHour.ToString("0.00")+" - "+hit.collider.transform.GetComponent<Script_Building>().endHour.ToString("0.00");
						break;
					}
					GameData.current.isMessage=true;
				}
				break;
			// The bank has no opening-hour check.
			case "Door_Bank":
				GameData.isHitDefinedObjects = true;
					transform.rotation *= Quaternion.Euler (0, 180f, 0);
					GUICamera.GetComponent<GUI_BankScreen>().enabled = true;
					GUICamera.GetComponent<GUI_CityScreen>().enabled = false;
					GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				break;
				
			// Uses the same opening-hour rule as the shop.
			case "Door_Police":
				GameData.isHitDefinedObjects = true;
				if(System.DateTime.Now.Hour>=hit.collider.transform.GetComponent<Script_Building>().startHour && System.DateTime.Now.Hour<hit.collider.transform.GetComponent<Script_Building>().endHour){
					transform.rotation *= Quaternion.Euler (0, 180f, 0);
					GUICamera.GetComponent<GUI_PoliceScreen>().enabled = true;
					GUICamera.GetComponent<GUI_CityScreen>().enabled = false;
					GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					
				}else{
					switch (GameData.language) {
					case Language.EN:
					default:
						GameData.messageText = "closed > opening hours: "+hit.collider.transform.GetComponent<Script_Building>().startHour.ToString("0.00")+" - "+hit.collider.transform.GetComponent<Script_Building>().endHour.ToString("0.00");
						break;
					case Language.DE:
						GameData.messageText = "Geschlossen > Oeffnungszeiten: "+hit.collider.transform.GetComponent<Script_Building>().startHour.ToString("0.00")+" - "+hit.collider.transform.GetComponent<Script_Building>().endHour.ToString("0.00");
						break;
					}
					GameData.current.isMessage=true;
				}
				break;
				
			// Uses the same opening-hour rule as the shop.
			case "Door_InternetCafe":
				GameData.isHitDefinedObjects = true;
				if(System.DateTime.Now.Hour>=hit.collider.transform.GetComponent<Script_Building>().startHour && System.DateTime.Now.Hour<hit.collider.transform.GetComponent<Script_Building>().endHour){
					transform.rotation *= Quaternion.Euler (0, 180f, 0);
					GUICamera.GetComponent<GUI_Community>().enabled = true;
					GUICamera.GetComponent<GUI_CityScreen>().enabled = false;
					GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
					
				}else{
					switch (GameData.language) {
					case Language.EN:
					default:
						GameData.messageText = "closed > opening hours: "+hit.collider.transform.GetComponent<Script_Building>().startHour.ToString("0.00")+" - "+hit.collider.transform.GetComponent<Script_Building>().endHour.ToString("0.00");
						break;
					case Language.DE:
						GameData.messageText = "Geschlossen > Oeffnungszeiten: "+hit.collider.transform.GetComponent<Script_Building>().startHour.ToString("0.00")+" - "+hit.collider.transform.GetComponent<Script_Building>().endHour.ToString("0.00");
						break;
					}
					GameData.current.isMessage=true;
				}
				break;
				
			// The casino has no opening-hour check.
			case "Door_Casino":
				GameData.isHitDefinedObjects = true;
				transform.rotation *= Quaternion.Euler (0, 180f, 0);
				GUICamera.GetComponent<GUI_GameScreen>().enabled = true;
				GUICamera.GetComponent<GUI_CityScreen>().enabled = false;
				GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
				break;
			default:
				
				break;
			}
		}else{
			GameData.isHitDefinedObjects = false;
			GameData.isHitCityNPC=false;
			hitAnEnemy = false;
			enemyIsHit = null;
			if(isObjectMessage){
				GUIMessageItemPicture=null;
				GUIMessageItemName=string.Empty;
				GUIMessageItemDescription=string.Empty;
				isObjectMessage=false;
			}


		}
	}

	/// <summary>
	/// One physics step: move shots, probe the ground, scan ahead, read the gamepad, then apply
	/// movement. The ground probe runs first so the grounded branch below sees this step's result.
	/// </summary>
	void FixedUpdate () {


		// The whole step is skipped during an officer dialog, while the start screen is enabled or
		// while the city loads.
		if(!GameData.isHitCityNPC&&!GUICamera.GetComponent<GUI_Start>().enabled&&!GameData.isLoadingCity){

		// shooting projectiles
		

		if(GameData.isShooting&&GameData.SimultaneausShots.Count>0){
			// Each shot moves by forward times shootTime, and shootTime grows by shootingSpeed*dt
			// every step, so shots accelerate. With speed 10 and dt 0.02 the steps are 0.2, 0.4,
			// 0.6. A removal is followed by break because changing the list invalidates the
			// foreach, so shots after a removed one wait for the next step.
			foreach(ShootingSkript script in GameData.SimultaneausShots){
				if(script.shot!=null){
					if(Vector3.Distance(script.shot.transform.position,script.shootPosition)<=GameData.shootingLength){
						script.shootTime+=GameData.shootingSpeed* Time.deltaTime;
						script.shot.transform.position+=script.shot.transform.forward*script.shootTime;

					}else{
						GameData.SimultaneausShots.Remove(script);
						Destroy(script.shot);
						break;
					}
				}else{
					GameData.SimultaneausShots.Remove(script);
					break;
				}
			}
		}
		// isShooting drives the green frame around the fire button in OnGUI.
		if(GameData.SimultaneausShots.Count<=0){
			GameData.isShooting = false;
		}

			// draw surface "watchman"
			SurfaceDetection();

			// draw frontal "watchman"
			FrontalHitDetection();


			// handling input
			string inputXType = "Horizontal";
			string inputYType = "Vertical";


			// Gamepad axes use the "Joy"-suffixed names. A value beyond ±0.5 sets one direction
			// flag and clears its opposite. JoyFire1 toggles the pick request.
			if (GameData.isGamePad&&!GameData.isJoyMenuControl) {
				inputXType += "Joy";
				inputYType += "Joy";
				if (Input.GetButtonDown ("JoyFire1")) {
					BPickObject = !BPickObject;
				}
				
				inputX = Input.GetAxis (inputXType);
				inputY = Input.GetAxis (inputYType);
				if (inputY < -0.5f || inputY > 0.5f) {
					if (inputY > 0.5f) {
						BForward = true;
						BBackward = false;
					} else {
						BBackward = true;
						BForward = false;
					}
				} else {
					BForward = false;
					BBackward = false;
				}

				if (inputX < -0.5f || inputX > 0.5f) {
					if (inputX > 0.5f) {
						BRight = true;
						BLeft = false;
					} else {
						BLeft = true;
						BRight = false;
					}
				} else {
					BLeft = false;
					BRight = false;
				}
			}
			
			// on ground
			if(isGrounded){
				// Grounded movement is rebuilt from zero each step, so no speed carries over.
				// Walking goes backward whenever it is not forward, and isHitDefinedObjects blocks
				// it.
				GameData.moveDirectionPlayer = Vector3.zero;
				if(isWalking&&!GameData.isHitDefinedObjects){
					if(BForward){
						GameData.moveDirectionPlayer = Vector3.forward * GameData.playerSpeed;
					}else{
						GameData.moveDirectionPlayer = Vector3.back * GameData.playerSpeed;
					}
				}
				// Turns inputX*runSpeed/2 degrees per step; a full stick at runSpeed 5 gives 2.5
				// degrees.
				if(isRotate&&!GameData.isJoyMenuControl){
					transform.Rotate(0, inputX*GameData.runSpeed /2, 0);
				}
				playerControl = true;
					
				// Touching ground after a fall ends the fall and any jump.
				if(falling){
					falling = false;
					if(isJumping){
						isJumping=false;
						jumpTimer=0;
					}
				}

				// jump process			
				if(isJumping && jumpTimer <= antiBunnyHopFactor){
					// The jump velocity replaces the zeroed movement: up at jumpSpeed plus forward
					// at playerSpeed. The surface check below then sets isGrounded again from
					// isSurfaceHit.
					isGrounded = false;
					
					GameData.moveDirectionPlayer = Vector3.up * GameData.jumpSpeed + Vector3.forward*GameData.playerSpeed;
					
					jumpTimer = 0;
				}
						

				
			}else{ // not on ground = in air
				// Only the first airborne step records the fall start height.
				if(!falling){
					falling=true;
					fallStartLevel=transform.position.y;
				}
				
				// ability keep player on the same y position like in the air
				if(!surfaceRotation && !isJumping && falling&&!GameData.isHitDefinedObjects){
					// Keeping only the y and w parts leaves a rotation about the vertical axis, so
					// the lerp eases any surface tilt back upright while falling.
					Quaternion targetFinal = Quaternion.identity;
					targetFinal.y = transform.rotation.y;
					targetFinal.w = transform.rotation.w;
					if (transform.rotation != targetFinal) {
						transform.rotation = Quaternion.Lerp(transform.rotation, targetFinal, Time.deltaTime*GameData.playerGravity);
					}
				}
			}
				
			// Without ground, downward speed builds by playerGravity*dt each step. Grounded state
			// is taken from the ground probe here, and the next step's branch uses it.
			if(!isSurfaceHit){
				GameData.moveDirectionPlayer.y-=GameData.playerGravity*Time.deltaTime;
				isGrounded=false;
			}else{
				isGrounded=true;
			}

			// Translate defaults to the body's own space, so forward follows the facing and up
			// follows the surface-aligned up axis.
			transform.Translate(GameData.moveDirectionPlayer*Time.deltaTime);
		}
	}
	
	// draw surface "watchman"
	void SurfaceDetection(){		
		// Casts the ground probe from near the feet. It sets isSurfaceHit, isGrounded and
		// surfaceRotation, and aligns the body to Terrain and WalkableObject surfaces.
		RaycastHit surfaceHit;
		Ray ray2;
		ray2 = new Ray ();
		// Both offsets are rotated with the body; bottomRayOffset is added in world space.
		ray2.origin =transform.position + bottomRayOffset + transform.rotation*new Vector3(0, fromSurfaceToCenter/2, raySourceOffsetZ);
		// The probe sweeps forward and back like the front ray and stretches while no ground is
		// found.
		if(isWalking){
			if(!isSurfaceHit){
				lengthModificatorSurfaceRay+=0.1f;
			}else{
				lengthModificatorSurfaceRay=1;
			}
			if (isUp2) {
				if (floatingValueBottomRay + scannerBottomSpeed >= scanBottomUpMax) {
					isUp2 = !isUp2;
				} else {
					floatingValueBottomRay += scannerBottomSpeed;
				}
				
			} else {
				if (floatingValueBottomRay - scannerBottomSpeed <= -scanBottomDownMax) {
					isUp2 = !isUp2;
				} else {
					floatingValueBottomRay -= scannerBottomSpeed;
				}	
			}
		}else{
			floatingValueBottomRay=0f;
		}
		// Points down in body space, tilted forward by the sweep value.
		ray2.direction = transform.TransformDirection (-Vector3.up+Vector3.forward*floatingValueBottomRay);
		
		// With the defaults the length is 0.045. After five walking steps without ground it
		// becomes 1.5 × 0.045 = 0.0675.
		if (Physics.Raycast (ray2, out surfaceHit, (lengthModificatorSurfaceRay * (fromSurfaceToCenter + rayOffsetLengthY)+bottomRayOffset.y))) {
			// isJumping is cleared only on the step that regains ground.
			if(!isSurfaceHit){
				isSurfaceHit=true;
				isJumping = false;
			}
			switch (surfaceHit.collider.tag) {
			// Sets the ground description in the current language, then aligns the body at rate
			// runSpeed*20.
			case "Terrain":
				isGrounded=true;
				if(surfaceHit.transform.GetComponent<Script_ObjectInformation>()!=null){
					switch (GameData.language) {
					case Language.EN:
					default:
						GameData.playerGround = surfaceHit.transform.GetComponent<Script_ObjectInformation>().informationEN;
						break;
					case Language.DE:
						GameData.playerGround = surfaceHit.transform.GetComponent<Script_ObjectInformation>().informationDE;
						break;
					}
				}
				StartCoroutine(RotateToRaycastHitObject(surfaceHit,GameData.runSpeed*20f));
				surfaceRotation=true;
				break;
				
			// Aligns the body without setting isGrounded here; FixedUpdate derives that from
			// isSurfaceHit. Any other tag still counts as ground but gives no alignment.
			case "WalkableObject":
				StartCoroutine(RotateToRaycastHitObject(surfaceHit,GameData.runSpeed*20f));
				surfaceRotation = true;
				break;
			}
		} else {
			// Losing the probe ends surface alignment, which lets the upright easing in
			// FixedUpdate take over.
			isSurfaceHit=false;
			surfaceRotation = false;
			isGrounded=false;
			
			
		}
	}

	/// <summary>
	/// Plays one step sound and then blocks further calls for speed/10 seconds. Calls that arrive
	/// during that wait return at once.
	/// </summary>
	IEnumerator playWalkingSoundEffectDelayed(float speed){
		if(!walkSFXisPlaying){
			walkSFXisPlaying = true;
				GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(8);
			yield return new WaitForSeconds(speed/10);
			walkSFXisPlaying=false;
			
		}
		yield return null;
	}

	/// <summary>
	/// Reads touches and gamepad buttons into flags, then drives attacks, jumps, walking speed,
	/// turning and animation.
	/// </summary>
	void Update () {

		// isMessage is shown for messageTimer seconds, and the timer then refills.
		if(isMessage){
			timer-=Time.deltaTime;
			if(timer<=0){
				isMessage = false;
				timer = messageTimer;
			}
		}
		// auf eingabe reagieren
		Touch[] touches = Input.touches;
		// With two touches, the second serves the action buttons and the first the pad; with one
		// touch, both roles use it.
		if(touches.Length>0){
			var tap1 = new Vector2 (touches [0].position.x, touches [0].position.y);
			Touch touch;
			Vector2 tap0;
			Touch touch0;
			if (touches.Length == 1) {
				tap0 = new Vector2 (touches [0].position.x, touches [0].position.y);
				touch0 = touches [0];
				tap1 = new Vector2 (touches [0].position.x, touches [0].position.y);
				touch = touches [0];
			} else {
				tap0 = new Vector2 (touches [1].position.x, touches [1].position.y);
				touch0 = touches [1];
				tap1 = new Vector2 (touches [0].position.x, touches [0].position.y);
				touch = touches [0];
			}
			
			// Buttons react only on touch start, so holding does not repeat. Jump covers y from
			// buttonSmall to 2×buttonSmall and fire covers 3× to 5×, both in the strip from 5× to
			// 3× buttonSmall from the right edge.
			if (touch0.phase == TouchPhase.Began) {
				if (tap0.y < 3f * GameData.buttonSmall && tap0.y > GameData.buttonSmall) {
					if (tap0.x < Screen.width - 3f * GameData.buttonSmall && tap0.x > Screen.width - 5f * GameData.buttonSmall) {
						if (tap0.y < 2f * GameData.buttonSmall) {
							if (!BJump) {
								BJump = true;
								
							}
						} 
					}
				} else if (tap0.y < 5f * GameData.buttonSmall && tap0.y > 3f * GameData.buttonSmall) {
					if (tap0.x < Screen.width - 3f * GameData.buttonSmall && tap0.x > Screen.width - 5f * GameData.buttonSmall) {
						if (!BFire) {
							BFire = true;					
							
						}
					}
				}
			}

			// move with clicked joystick
			if(!isJumping){
				// Left turning covers the pad's left third plus a slow strip of
				// JoystickSlowWalkDistance beyond its left and top edges, where the speed divisor
				// becomes 2. Turning touches are ignored while jumping.
				if (tap1.x < JoystickAdjustment.x + JoystickSize.x / 3 && tap1.x > JoystickAdjustment.x-JoystickSlowWalkDistance && tap1.y < JoystickAdjustment.y + JoystickSize.y+JoystickSlowWalkDistance && tap1.y > JoystickAdjustment.y) {
					if(tap1.y>JoystickAdjustment.y + JoystickSize.y||tap1.x<JoystickAdjustment.x){
						JoystickSpeedModificator=2;
					}else{
						JoystickSpeedModificator=1;
					}
					BLeft = true;
					BRight = false;
				} else {
					BLeft = false;
				}
				// Mirror of the left zone on the pad's right third.
				if (tap1.x > JoystickAdjustment.x + JoystickSize.x-JoystickSize.x / 3f && tap1.x < JoystickAdjustment.x + JoystickSize.x+JoystickSlowWalkDistance && tap1.y < JoystickAdjustment.y + JoystickSize.y+JoystickSlowWalkDistance && tap1.y > JoystickAdjustment.y) {
					if(tap1.y>JoystickAdjustment.y + JoystickSize.y||tap1.x>JoystickAdjustment.x + JoystickSize.x){
						JoystickSpeedModificator=2;
					}else{
						JoystickSpeedModificator=1;
					}
					BRight = true;
					BLeft = false;
				} else {
					BRight = false;
				}
			}
				// Forward covers the pad's upper half plus the strip above it. At 1920x1080 that
				// is y 228 to 420, and beyond 420 is the slow strip.
				if(tap1.x < JoystickAdjustment.x + JoystickSize.x && tap1.x > JoystickAdjustment.x && tap1.y > JoystickAdjustment.y + JoystickSize.y/2f &&tap1.y < JoystickAdjustment.y + JoystickSize.y+JoystickSlowWalkDistance) {
					if(tap1.y>JoystickAdjustment.y + JoystickSize.y){
						JoystickSpeedModificator=2;
					}else{
						JoystickSpeedModificator=1;
					}
					BForward = true;
					BBackward = false;
				} else {
					BForward = false;
				}
				// The lower half of the pad means backward, always at the halved speed.
				if (tap1.x < JoystickAdjustment.x + JoystickSize.x && tap1.x > JoystickAdjustment.x && tap1.y < JoystickAdjustment.y + JoystickSize.y/2f && tap1.y > JoystickAdjustment.y) {
					JoystickSpeedModificator=2;
					BBackward = true;
					BForward = false;
				} else {
					BBackward = false;
				}

			// Lifting the first touch clears all direction flags.
			if (touch.phase == TouchPhase.Ended) {
				BForward = false;
				BBackward = false;
				BLeft = false;
				BRight = false;
			}
			// Flags override the stored inputs; without a flag the previous values remain.
			if(BForward){
				inputY=1;
			}
			if(BBackward){
				inputY=-1;
			}
			if(BLeft){
				inputX=-1;
			}
			if(BRight){
				inputX=1;
			}
		}
		// handling toggle Buttons
		if (GameData.isGamePad&&!GameData.isJoyMenuControl) {
			// fire toggle
			if(Input.GetButtonDown ("JoyFire3")){
					// Each JoyFire3 press requests one attack.
					BFire = true;					
				
			}
			// JoyFire2 keeps a jump requested only while held.
			if(Input.GetButton ("JoyFire2")){
					BJump = true;

			}else{
				BJump = false;
			}
		}
		// fire at player object (attack)
		if (BFire&&!GameData.isJoyMenuControl) { // XBOX Y
			// The request is consumed each frame. With bullets and a weapon a shot spawns at the
			// body plus the facing-rotated offSetShoot; the default is half a unit up and 0.08
			// behind. Otherwise the enemy from the forward ray takes melee damage.
			BFire = false;
			anim.CrossFade (detectedAnimations [3]);
			
				if(GameData.bullets>0&&activeWeaponObject!=null){
				GameData.bullets--;
				Vector3 newShootPosition= transform.position;
				Quaternion quaternionRotation = Quaternion.LookRotation(transform.forward);
				Vector3 vec3Rotation = new Vector3(offSetShoot.x,offSetShoot.y,offSetShoot.z);
				Vector3 targetPosition2;
				targetPosition2 = new Vector3 ();
				targetPosition2 = newShootPosition+quaternionRotation*vec3Rotation;
				// The shot is registered in the shared list that FixedUpdate moves and removes.
				ShootingSkript ShootingScript = new ShootingSkript();
				ShootingScript.shootPosition = targetPosition2;
				ShootingScript.shot = Instantiate(activeWeaponObject,targetPosition2,quaternionRotation);
				ShootingScript.shot.tag = "Shot";
				ShootingScript.shot.AddComponent<AttakDamage>();
				ShootingScript.shootTime=0;
				ShootingScript.shot.SetActive(true);
					GameData.SimultaneausShots.Add(ShootingScript);
				GameData.isShooting = true;
				}else{
					if(hitAnEnemy){
						enemyIsHit.GetComponent<EnemyAI>().ApplyDamage(GameData.damage);
					}
				}
		}
		// Only sets state; the jump velocity is applied in the next grounded FixedUpdate step. A
		// new jump cannot start until landing clears isJumping.
		if (BJump && !isJumping&&!GameData.isJoyMenuControl) {
			BJump = false;			
			isJumping = true;
			jumpTimer = 0f;
			anim.Play (detectedAnimations[2],PlayMode.StopAll);
		}
		// handling everything which is controlled by character ground controller
		if (BForward || BBackward && !ishitTrigger) {
			// Walking needs no block from the forward ray, no menu control and no jump in
			// progress.
			if(!GameData.isHitDefinedObjects&&!GameData.isJoyMenuControl){
				if (!isJumping) {
					if (GameData.playerSpeed > 0 && !isJumping) {
						// isWalking turns on only once speed is above zero, one frame after the
						// ramp starts. The sound interval is (playerSpeed+runSpeed)/1.5/10
						// seconds, about 0.67 s at speeds of 5 and 5.
						StartCoroutine(playWalkingSoundEffectDelayed((GameData.playerSpeed+GameData.runSpeed)/1.5f));
						isWalking = true;
						if (!anim.IsPlaying (detectedAnimations[1])) {

							anim.Play (detectedAnimations[1],PlayMode.StopAll);
						}
					}
					// walk 
					
					// character is walking with input 2
					if (BForward||Input.GetKey ("w") || BBackward || Input.GetKey ("s")) {
				
						float increaseSpeedFactor = 0.3f;
						// At divisor 1 with runSpeed 5, speed runs 0, 1.5, 3.0, 4.5 and then caps
						// at 5, because 4.5 + 1.5 exceeds it.
						if (GameData.playerSpeed + GameData.runSpeed * increaseSpeedFactor <= GameData.runSpeed) {
							GameData.playerSpeed += GameData.runSpeed * increaseSpeedFactor/JoystickSpeedModificator;
					
						
						
						} else {
							GameData.playerSpeed = GameData.runSpeed/JoystickSpeedModificator;
						}
				
						// Walking backward plays the walking clip at negative speed, which
						// reverses it.
						if (BForward) {
							anim [detectedAnimations[1]].speed = GameData.playerSpeed;
						} else {
							anim [detectedAnimations[1]].speed = -GameData.playerSpeed;
						}
					}
				}

			}else{
				// A blocked path stops the body and returns to the index-0 clip.
				if (GameData.playerSpeed > 0) {
					GameData.playerSpeed = 0;
					isWalking = false;
					if (!anim.IsPlaying (detectedAnimations[0])) {
						anim.CrossFade (detectedAnimations [0]);
					}
				}
				
			}
		} else {
			// With no direction pressed, speed drops to zero at once.
			if (GameData.playerSpeed > 0) {
				GameData.playerSpeed = 0;
				isWalking = false;
				if (!anim.IsPlaying (detectedAnimations[0])) {
					anim.CrossFade (detectedAnimations [0]);
				}
			}
		}
		// rotate via input 2
		if (BLeft || BRight) {
			// FixedUpdate reads isRotate to apply turning. Turning in place plays the walking clip
			// at playerSpeed plus half of runSpeed and repeats the step sound every
			// (runSpeed-playerSpeed)*0.3 seconds.
			isRotate = true;
			if (!isWalking) {
				StartCoroutine(playWalkingSoundEffectDelayed((GameData.runSpeed-GameData.playerSpeed)*3f));
					anim [detectedAnimations[1]].speed = GameData.playerSpeed + GameData.runSpeed / 2;
					if (!anim.IsPlaying (detectedAnimations[1])) {
						anim.CrossFade (detectedAnimations[1]);
					}
			}
		} else {

			// Idle animation resumes only on the ground, so airborne clips are not cut off.
			isRotate = false;
			if (!isWalking && isGrounded) {
				if (!anim.IsPlaying (detectedAnimations[0])) {
					anim.CrossFade (detectedAnimations[0]);
				}
			}
		}



		
	}
	
	
	
	/// <summary>
	/// Draws the timed message, the tooltip for a pickable or pushable object, and the touch
	/// controls.
	/// </summary>
	void OnGUI()
	{
		// Show Debug Information text
		if(isMessage){
			GUI.Label (new Rect (2f * GameData.buttonSmall, Screen.height / 2 - GameData.buttonSmall, Screen.width - GameData.buttonSmall * 4f, GameData.buttonSmall * 2f), "<color=#39c619>"+messageText+"</color>", GameData.current.style);
		}
		// Zeigt die gehitteten Artikel an
		if (isObjectMessage) {
			GUI.skin = myMessageGuiSkin;
			Vector3 ObjectMessagePositionOnScreen;
			// In third person the tooltip follows the hit point projected by GUICamera. In first
			// person it stays at a fixed screen spot.
			if(!GameData.current.getFirstPersonCamera){
				Vector3 WorldPosition = new Vector3(ObjectMessagePosition.x, ObjectMessagePosition.y+messageAdjustment, ObjectMessagePosition.z);
				ObjectMessagePositionOnScreen = GUICamera.WorldToScreenPoint(WorldPosition);
			}else{
				ObjectMessagePositionOnScreen = new Vector3((Screen.width/3),Screen.height/2-GameData.buttonSmall/2f,1f);
			}
			// A positive z means the point is in front of the camera. GUI y runs top-down, so
			// screen y is flipped.
			if (ObjectMessagePositionOnScreen.x < Screen.width && ObjectMessagePositionOnScreen.x > 0 && ObjectMessagePositionOnScreen.z>0) {
				GUI.Label (new Rect (ObjectMessagePositionOnScreen.x+GameData.buttonSmall,Screen.height-ObjectMessagePositionOnScreen.y, GameData.buttonSmall*4F,GameData.buttonSmall),GUIMessageItemName, GameData.current.styleGreen);
				// The description stays visible only while the icon is held.
				if(GUI.RepeatButton(new Rect (ObjectMessagePositionOnScreen.x-GameData.buttonSmall/2f,Screen.height-ObjectMessagePositionOnScreen.y, GameData.buttonSmall,GameData.buttonSmall),GUIMessageItemPicture)){
					GUI.Label(new Rect (ObjectMessagePositionOnScreen.x-GameData.buttonSmall/2f,Screen.height-ObjectMessagePositionOnScreen.y+GameData.buttonSmall, GameData.buttonSmall*5,GameData.buttonSmall), GUIMessageItemDescription, GameData.current.styleWhiteLeftSmall);
				}
			}
		}
		
		// Zeigt die Steuerung an
		if (!GameData.isJoyMenuControl&&!GameData.isHitCityNPC &&!GameData.informationOn && !GameData.exitProgress && !GameData.isCalling&&GUICamera.GetComponent<GUI_CityScreen>().enabled) {
			// Controls show only while the city screen is active and no dialog, call, information
			// panel or exit is in progress.
			GUI.skin = mobileButtonSkin;
			#region stehen
			
				GUI.Label (new Rect (Screen.width-5f*GameData.buttonSmall, Screen.height-2f*GameData.buttonSmall-JoystickAdjustment.y,GameData.buttonSmall*2,GameData.buttonSmall*2), mobileTextureJumpOff);
				
				if(isJumping){
					GUI.Label (new Rect (Screen.width-5f*GameData.buttonSmall+3, Screen.height-2f*GameData.buttonSmall-JoystickAdjustment.y,GameData.buttonSmall*2,GameData.buttonSmall*2),GameData.ButtonFrameRound_green);
				}
				GUI.Label (new Rect (Screen.width-5f*GameData.buttonSmall, Screen.height-4.5f*GameData.buttonSmall-JoystickAdjustment.y,GameData.buttonSmall*2F,GameData.buttonSmall*2F), mobileTextureAttackOff);
			if(GameData.isShooting){
					GUI.Label (new Rect (Screen.width-5f*GameData.buttonSmall+3, Screen.height-4.5f*GameData.buttonSmall-JoystickAdjustment.y,GameData.buttonSmall*2f,GameData.buttonSmall*2f),GameData.ButtonFrameRound_green);
				}else if(GameData.playerUnderAttack){
							GUI.Label (new Rect (Screen.width-5f*GameData.buttonSmall+3, Screen.height-4.5f*GameData.buttonSmall-JoystickAdjustment.y,GameData.buttonSmall*2f,GameData.buttonSmall*2f),GameData.ButtonFrameRound_red);
				}
			#endregion
			#region movingkeys
			// The pad's GUI rectangle is the touch area from Update, flipped into top-down GUI
			// coordinates. While held, a small knob follows the pointer.
			if(GUI.RepeatButton(new Rect (JoystickAdjustment.x, Screen.height-JoystickSize.y-JoystickAdjustment.y, JoystickSize.x, JoystickSize.y),mobileTextureWalkOff)){
				GUI.Label(new Rect (Input.mousePosition.x - GameData.buttonSmall/2f+3, Screen.height - Input.mousePosition.y -GameData.buttonSmall/2f, GameData.buttonSmall, GameData.buttonSmall), mobileTextureWalkOff);

			}
			if(isWalking||isRotate){
				GUI.Label (new Rect (JoystickAdjustment.x+3, Screen.height-JoystickSize.y-JoystickAdjustment.y, JoystickSize.x, JoystickSize.y), GameData.ButtonFrameRound_green);
			}
		
			
			#endregion
			// The pick toggle appears only with the pickup ability, with a green frame while a
			// request is pending.
			if(canPickupObjects){
				#region pick
				if (GUI.Button (new Rect (Screen.width - 7f * GameData.buttonSmall, Screen.height - 1.5f * GameData.buttonSmall-JoystickAdjustment.y, GameData.buttonSmall, GameData.buttonSmall), mobileTexturePickOff)) {
					BPickObject = !BPickObject;						
				}
				// pickObjectToggle
				if (BPickObject) {
					GUI.Label (new Rect (Screen.width - 7f * GameData.buttonSmall+3, Screen.height - 1.5f * GameData.buttonSmall-JoystickAdjustment.y, GameData.buttonSmall, GameData.buttonSmall), GameData.ButtonFrameRound_green);
				}
				#endregion

			}
		}
		
	}
	/// <summary>
	/// Entering any trigger not tagged Terrain flags contact for the walking check.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.transform.tag!="Terrain"){
			ishitTrigger = true;
		}
	}
	
	/// <summary>
	/// Re-set every physics step, so leaving one of two overlapping triggers is restored on the
	/// next step.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if(other.transform.tag!="Terrain"){
			ishitTrigger = true;
		}
		
	}
	/// <summary>
	/// Leaving any trigger not tagged Terrain clears the flag.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if(other.transform.tag!="Terrain"){
			ishitTrigger = false;
		}
		
	}
	
}
