using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The city's objects that act by themselves each frame: enemies, policemen, the player's fight, loot, portal, night light.
public class WorldTests {
	// A new game walked from the apartment into the city; `prepare` changes the district's templates first (as the scene could).
	static Session ToCity(System.Action<CityDestrict> prepare = null) {
		Session s = Play.ToApartment();
		CityDestrict d = Runtime.AllObjects.First(o => o.name == "City").GetComponent<CityBuilder>().destricts[0];
		if (prepare != null) {
			prepare(d);
		}
		s.Do("click CityButtonTexture");
		s.Do("wait 1");
		return s;
	}

	static EnemyAI Template(CityDestrict d, string name) {
		return d.destrictNPCs.First(o => o.cityObject.name == name).cityObject.GetComponent<EnemyAI>();
	}

	static GameObject InCity(string name) {
		// The active copy under Downtown is wanted, not a template of the same name; First throws
		// if no such object exists.
		return Runtime.AllObjects.First(o => o.activeInHierarchy && o.name == name && o.transform.parent != null && o.transform.parent.name == "Downtown");
	}

	static Transform Avatar() {
		return GameData.activePlayer.transform.GetChild(0);
	}

	// An object `ahead` in front of the avatar (it looks along +z in the city).
	static void PlaceBeforeAvatar(GameObject go, float ahead) {
		go.transform.position = Avatar().position + new Vector3(0f, 0f, ahead);
	}

	// An enemy that has walked up to the player: `ahead` in front of the avatar, facing him. Its heading is otherwise
	// whatever its random wandering left; turned away, its first shot misses and the next comes up to 3 s later.
	static void PlaceFacingAvatar(GameObject go, float ahead) {
		PlaceBeforeAvatar(go, ahead);
		// The enemy stands at +z of the avatar, so looking along −z turns it toward him.
		go.transform.rotation = Quaternion.LookRotation(new Vector3(0f, 0f, -1f));
	}

	// The player's touch on the attack button of the city's controls (screen y counts from the bottom).
	static string Fire(Session s) {
		s.Do("touch 1000 280");
		return s.Do("wait 0.1");
	}

	// ---------------------------------------------------------------- enemies

	// The thug notices the player before him, fires; each shot that reaches him costs health (EnemyDamage -> PlayerHealthController).
	[Fact]
	public void AnEnemyNearThePlayerAttacksAndItsShotsCostHealth() {
		Session s = ToCity();
		EnemyAI thug = InCity("Street Thug").GetComponent<EnemyAI>();
		PlaceFacingAvatar(thug.gameObject, 1.5f);
		string seen = s.Do("wait 4");
		Assert.True(thug.isAttacking);
		Assert.True(GameData.health < 100f);
		Assert.True(GameData.playerUnderAttack);
		Assert.Contains("<imageOnAttack>", seen);
		Assert.DoesNotContain("exception:", seen);
	}

	// Out of firing range a coward walks away from the player, a suicidal one walks to him.
	[Theory]
	[InlineData(AIBehaviour.coward, true)]
	[InlineData(AIBehaviour.suicidal, false)]
	public void EachBehaviourFleesOrApproachesByItsRule(AIBehaviour behaviour, bool flees) {
		Session s = ToCity(d => Template(d, "Street Thug").behaviour = behaviour);
		EnemyAI thug = InCity("Street Thug").GetComponent<EnemyAI>();
		// Three units to the side is out of firing range; the bounds below (over 4, under 2.5)
		// need real movement either way.
		thug.transform.position = Avatar().position + new Vector3(3f, 0f, 0f);
		string seen = s.Do("wait 3");
		float distance = Vector3.Distance(thug.transform.position, Avatar().position);
		// A coward need not attack; a suicidal one must have reached the player and be attacking.
		Assert.True(thug.isAttacking || flees);
		if (flees) {
			Assert.True(distance > 4f, "the coward stays at " + distance);
		} else {
			Assert.True(distance < 2.5f, "the suicidal one stays at " + distance);
		}
		Assert.DoesNotContain("exception:", seen);
	}

	// Hit by the player, the enemy shows its health; at zero it plays its death, stops, and can be searched for its loot.
	[Fact]
	public void AnEnemyHitToDeathFallsAndLeavesItsLoot() {
		Session s = ToCity(d => {
			// With health and maximum both 2, one hit leaves 1 of 2 (50 %) and the second hit
			// reaches zero.
			Template(d, "Street Thug").health = 2f;
			Template(d, "Street Thug").maxHealth = 2f;
		});
		GameObject thug = InCity("Street Thug");
		PlaceBeforeAvatar(thug, 0.5f);
		string hit = Fire(s);
		Assert.Contains("Label \"50 %\"", hit);
		string dead = Fire(s);
		EnemyAI ai = thug.GetComponent<EnemyAI>();
		Assert.True(ai.isKnockOut);
		Assert.False(ai.enabled);
		Assert.Equal("DeathEnemy", thug.tag);
		Assert.True(thug.GetComponent<Animation>().IsPlaying("death"));
		Assert.Contains("<searchCharacter_Off>", dead);
		float money = GameData.current.activePlayerData.money;
		string looted = s.Do("click searchCharacter_Off");
		Assert.Equal(money + 20f, GameData.current.activePlayerData.money);
		Assert.Equal("You have found Wallet", GameData.messageText);
		Assert.DoesNotContain("<searchCharacter_Off>", looted);
		Assert.DoesNotContain("exception:", hit + dead + looted);
	}

	// ---------------------------------------------------------------- the player

	// At zero health the player is knocked out, the enemy stops, and after a while the player stands up with full health.
	[Fact]
	public void ThePlayerIsKnockedOutAtZeroHealthAndStandsUpAgain() {
		Session s = ToCity();
		EnemyAI thug = InCity("Street Thug").GetComponent<EnemyAI>();
		// A few shots take 5 health, so the knock-out comes well inside the wait.
		GameData.health = 5f;
		PlaceFacingAvatar(thug.gameObject, 1.5f);
		string seen = s.Do("wait 5");
		Assert.True(GameData.isKnockOut);
		Assert.Equal(0f, GameData.health);
		Assert.False(thug.isAttacking);
		// The thug is sent 20 away so he cannot start a new attack while the player gets up.
		thug.transform.position = Avatar().position + new Vector3(0f, 0f, 20f);
		seen += s.Do("wait 5");
		Assert.False(GameData.isKnockOut);
		Assert.Equal(Avatar().GetComponent<PlayerModificator>().maxHealth, GameData.health);
		Assert.DoesNotContain("exception:", seen);
	}

	// Experience enough for the first level: PlayerManager raises the status and Script_Player gives the level-up money pack.
	[Fact]
	public void ALevelUpGivesTheLevelUpSurprise() {
		string data = Play.NewDataFolder();
		Session s = Play.ToApartment(dataFolder: data);
		Player p = GameData.current.activePlayerData;
		int bank = p.moneyBank.Count;
		// Exactly the threshold is enough for the first level.
		p.experiencePoints = GameData.activePlayer.GetComponent<Script_Player>().increaseStatAfterExpPointNumber;
		string seen = s.Do("wait 0.1");
		Assert.Equal(PlayerStat.BlodyBeginner, p.playerStatus);
		Assert.Equal(bank + 1, p.moneyBank.Count);
		// The newest entry in the bank is the pack, worth 1000.
		Assert.Equal(1000f, p.moneyBank[p.moneyBank.Count - 1].mp);
		Assert.DoesNotContain("exception:", seen);
		// Once: the load takes the saved level as reached.
		Play.SaveAndQuit(s);
		s = Play.LoadGame(data, "Alice");
		s.Do("wait 0.1");
		// Single fails if the load hands out the level-up pack a second time.
		Assert.Single(GameData.current.activePlayerData.moneyBank, m => m.name.StartsWith("Level Up Surprise"));
	}

	// ---------------------------------------------------------------- loot

	// Loot raises a value only up to the maximum the player's PlayerModificator sets.
	[Fact]
	public void LootIsCappedByThePlayersMaxima() {
		Session s = ToCity(d => Template(d, "Street Thug").health = 1f);
		float money = GameData.current.activePlayerData.money;
		// The wallet's 20 would pass this maximum, so only 5 of it may arrive.
		Avatar().GetComponent<PlayerModificator>().maxMp = money + 5f;
		PlaceBeforeAvatar(InCity("Street Thug"), 0.5f);
		Fire(s);
		string looted = s.Do("click searchCharacter_Off");
		Assert.Equal(money + 5f, GameData.current.activePlayerData.money);
		Assert.DoesNotContain("exception:", looted);
	}

	// The NPCs sent away from the avatar's arrival point, which may be their first waypoint: there his front ray would find them.
	static void NpcsAway() {
		foreach (string npc in new[] { "Officer Miller", "Dealer Joe", "Street Thug" }) {
			// The offset takes them out of reach of the avatar's front ray.
			InCity(npc).transform.position += new Vector3(30f, 0f, 30f);
		}
	}

	// The district's walk-over loot: the scattered collectable a step ahead, the avatar walks into it (the joystick held forward).
	static string StepOnto(Session s, string name) {
		NpcsAway();
		GameObject item = Runtime.AllObjects.First(o => o.activeInHierarchy && o.name == name && o.GetComponent<LootScript>() != null);
		PlaceBeforeAvatar(item, 0.3f);
		// The joystick is held forward for 0.4 s, long enough to cover the 0.3 to the item.
		return s.Do("touch 170 250 0.4");
	}

	// A picked-up pistol brings its bullets; with them the attack button fires a shot that flies ahead and wounds the thug.
	[Fact]
	public void ThePlayerTakesAWeaponAndHisShotWoundsAnEnemy() {
		Session s = ToCity(d => {
			Template(d, "Street Thug").health = 4f;
			Template(d, "Street Thug").maxHealth = 4f;
		});
		string taken = StepOnto(s, "Pistol");
		Assert.Equal(50, GameData.bullets);
		Assert.Equal("You have found Pistol", GameData.messageText);
		Assert.DoesNotContain(Runtime.AllObjects, o => o.activeInHierarchy && o.name == "Pistol");
		EnemyAI thug = InCity("Street Thug").GetComponent<EnemyAI>();
		PlaceBeforeAvatar(thug.gameObject, 1f);
		string shot = Fire(s);
		Assert.Equal(49, GameData.bullets);
		// The shot flies before it hits, so the label appears only after this wait and not in
		// Fire's short one.
		shot += s.Do("wait 0.3");
		// With health 4 one hit leaves 3, and 3 / 4 shows as 75 %.
		Assert.Contains("Label \"75 %\"", shot);
		Assert.DoesNotContain("exception:", taken + shot);
	}
	// An enemy who walks onto the pistol takes its hit (ApplyDamage) and is held (his body made kinematic); the pistol is gone.
	[Fact]
	public void AnEnemyWalkingOntoThePistolTakesItsHit() {
		Session s = ToCity();
		EnemyAI thug = InCity("Street Thug").GetComponent<EnemyAI>();
		thug.transform.position = InCity("Pistol").transform.position;
		string walked = s.Do("wait 0.1");
		Assert.True(thug.GetComponent<Rigidbody>().isKinematic);
		Assert.DoesNotContain(Runtime.AllObjects, o => o.activeInHierarchy && o.name == "Pistol");
		Assert.DoesNotContain("exception:", walked);
	}

	// Each shot at the crate dents it (a second sub-mesh, as DestroyableObject draws the dents) until the third knocks a
	// part out and the crate is broken (no longer destroyable); walking into it then takes the bullets inside.
	[Fact]
	public void ACrateShotUntilItBreaksGivesItsLootToThePlayerWalkingIn() {
		Session s = ToCity();
		string seen = StepOnto(s, "Pistol");
		// Away from the apartment house, whose door would open before him at the crate.
		Avatar().position -= new Vector3(0f, 0f, 2f);
		GameObject crate = InCity("Crate");
		PlaceBeforeAvatar(crate, 0.5f);
		Mesh mesh = crate.GetComponent<MeshFilter>().mesh;
		int whole = mesh.triangles.Length;
		seen += Fire(s) + s.Do("wait 0.3");
		// The triangle array holds three indices per triangle, so each dent adds 6 indices, or two
		// triangles: 2 × 3 = 6.
		Assert.Equal(whole + 6, mesh.triangles.Length);
		Assert.NotNull(crate.GetComponent<DestroyableObject>());
		seen += Fire(s) + s.Do("wait 0.3");
		Assert.Equal(whole + 12, mesh.triangles.Length);
		seen += Fire(s) + s.Do("wait 0.3");
		Assert.Null(crate.GetComponent<DestroyableObject>());
		Assert.True(mesh.triangles.Length < whole, "the hole leaves " + mesh.triangles.Length);
		// Three shots from the pistol's 50 bullets leave 50 − 3 = 47.
		Assert.Equal(47, GameData.bullets);
		Avatar().position = crate.transform.position;
		seen += s.Do("wait 0.1");
		// The crate's loot adds 10 bullets: 47 + 10 = 57.
		Assert.Equal(57, GameData.bullets);
		Assert.Equal("You have found Bullets", GameData.messageText);
		Assert.DoesNotContain(Runtime.AllObjects, o => o.activeInHierarchy && o.name == "Crate");
		Assert.DoesNotContain("exception:", seen);
	}

	// An item's effect is capped by the player's maximum: the energy drink heals up to PlayerModificator.maxHealth, no further.
	[Fact]
	public void AnItemHealsOnlyUpToThePlayersMaximum() {
		Session s = ToCity();
		// At 80 the drink would carry health past the maximum, so only the cap can explain the
		// result.
		GameData.health = 80f;
		string seen = StepOnto(s, "Energy Drink");
		Assert.Equal(Avatar().GetComponent<PlayerModificator>().maxHealth, GameData.health);
		Assert.Equal("You have found Energy Drink", GameData.messageText);
		Assert.DoesNotContain("exception:", seen);
	}

	// ---------------------------------------------------------------- police

	// The officer the player walks up to speaks; with hemp in the bag he confiscates it and the penalty level rises.
	[Fact]
	public void AnOfficerFindsHempAndConfiscatesIt() {
		Session s = ToCity();
		Player p = GameData.current.activePlayerData;
		Plant hemp = new Plant();
		hemp.plantType = PlantType.hemp;
		p.inventory.harvestedPlants.Add(hemp);
		PlaceBeforeAvatar(InCity("Officer Miller"), 0.4f);
		string talk = s.Do("wait 0.2");
		Assert.Contains("You smell suspiciously like marijuana", talk);
		Assert.Contains("\"Officer Miller speaks  to you\"", talk);
		string yell = s.Do("click buttonDaumenHoch");
		Assert.Contains("yells at you", yell);
		string after = s.Do("click buttonDaumenHoch");
		Assert.Equal(0.25f, p.punishmentLevel);
		Assert.Empty(p.inventory.harvestedPlants);
		Assert.Contains("<exitButton>", after);
		string back = s.Do("click exitButton");
		Assert.DoesNotContain("yells at you", back);
		Assert.DoesNotContain("exception:", talk + yell + after + back);
	}

	// What the officer says by the player's record and bag; thumbs-up ends the talk (the exit button) without a fine.
	[Theory]
	[InlineData(0f, false, "Have a nice")]
	[InlineData(0f, true, "Something is wrong with you")]
	[InlineData(0.25f, false, "Your criminal record shows me that you are free on bail")]
	public void AnOfficerAnswersByRecordAndBag(float punishment, bool mushrooms, string answer) {
		// Turning off the random choice of bribery keeps each run's answer the same.
		Session s = ToCity(d => Template(d, "Officer Miller").GetComponent<Script_Policeman>().makeRandom_canBribe = false);
		Player p = GameData.current.activePlayerData;
		p.punishmentLevel = punishment;
		if (mushrooms) {
			Plant m = new Plant();
			m.plantType = PlantType.mushroom;
			p.inventory.harvestedPlants.Add(m);
		}
		PlaceBeforeAvatar(InCity("Officer Miller"), 0.4f);
		string talk = s.Do("wait 0.2");
		Assert.Contains(answer, talk);
		string ok = s.Do("click buttonDaumenHoch");
		Assert.Contains("<exitButton>", ok);
		// Thumbs-up leaves the record as it was and keeps the mushrooms in the bag.
		Assert.Equal(punishment, p.punishmentLevel);
		Assert.Equal(mushrooms ? 1 : 0, p.inventory.harvestedPlants.Count);
		Assert.DoesNotContain("exception:", talk + ok);
	}

	// An officer open to a bribe names his price; thumbs-down withdraws the offer, thumbs-up pays it for police resistance,
	// and a bribed officer lets the player go and does not stop him again.
	[Fact]
	public void ABribedOfficerTakesTheMoneyAndLetsThePlayerGo() {
		Session s = ToCity(d => {
			Script_Policeman pm = Template(d, "Officer Miller").GetComponent<Script_Policeman>();
			pm.makeRandom_canBribe = false;
			pm.makeRandom_bribeCosts = false;
			pm.canBribe = true;
		});
		Player p = GameData.current.activePlayerData;
		// A record of 0.25 makes the officer stop the player, so a bribe has something to buy.
		p.punishmentLevel = 0.25f;
		float money = p.money, resistance = p.polizeiresistenz;
		GameObject officer = InCity("Officer Miller");
		PlaceBeforeAvatar(officer, 0.4f);
		string talk = s.Do("wait 0.2");
		string offer = s.Do("click bribeButtonOff");
		Assert.Contains("whisper to you", offer);
		Assert.Contains("you give me 100 MP", offer);
		string refused = s.Do("click buttonDaumenRunter");
		Assert.DoesNotContain("whisper to you", refused);
		Assert.Contains("free on bail", refused);
		s.Do("click bribeButtonOff");
		string paid = s.Do("click buttonDaumenHoch");
		Assert.Equal(money - 100f, p.money);
		Assert.Equal(resistance + 0.01f, p.polizeiresistenz);
		Assert.Equal("You get +0.01 police resistance", GameData.messageText);
		// The bribe raises resistance but leaves the record untouched.
		Assert.Equal(0.25f, p.punishmentLevel);
		string gone = s.Do("click exitButton");
		Assert.False(GameData.isHitCityNPC);
		// The talk may have turned the avatar; with the identity rotation he looks along +z again,
		// where PlaceBeforeAvatar puts the officer.
		Avatar().rotation = Quaternion.identity;
		PlaceBeforeAvatar(officer, 0.4f);
		string again = s.Do("wait 0.2");
		Assert.False(officer.GetComponent<Script_Policeman>().isConversation);
		Assert.DoesNotContain("<exitButton>", again);
		Assert.DoesNotContain("exception:", talk + offer + refused + paid + gone + again);
	}

	// The officer patrols the ground's waypoints while the player is out of his notice. As a guard (EnemyAI.isGuard, as the
	// scene could set him) he leaves the player alone even close by, and when the player is under attack he turns on the
	// attacker near him and shoots him down.
	[Fact]
	public void AnOfficerPatrolsAndGuardsThePlayerAgainstAnAttacker() {
		Session s = ToCity(d => {
			EnemyAI o = Template(d, "Officer Miller");
			o.isGuard = true;
			o.behaviour = AIBehaviour.courageous;
			// Short breaks at each waypoint let the walk show within the 2 s wait.
			o.breakTimeWaypoint = new Vector2(0.2f, 0.5f);
			// He takes on an attacker up to 2 from the player (the thug, 1 ahead, may step back and stand lower on the hills).
			o.targetDistanceAttack = 2f;
			Template(d, "Street Thug").health = 5f;
			d.destrictNPCs.First(n => n.cityObject.name == "Officer Miller").place.position = new Vector3(7.5f, 0.9f, -7.5f);
		});
		EnemyAI officer = InCity("Officer Miller").GetComponent<EnemyAI>();
		EnemyAI thug = InCity("Street Thug").GetComponent<EnemyAI>();
		thug.transform.position = Avatar().position + new Vector3(0f, 0f, 30f);
		// Near the player but, as a guard, he must leave him alone.
		officer.transform.position = Avatar().position + new Vector3(2.5f, 0f, -2.5f);
		Assert.NotEmpty(officer.Waypoints);
		Vector3 goal = officer.Waypoints[officer.curWayPoint];
		float before = Vector3.Distance(officer.transform.position, goal);
		string patrol = s.Do("wait 2");
		// He has to come at least 0.2 closer to his waypoint, not merely jitter in place.
		Assert.True(Vector3.Distance(officer.transform.position, goal) < before - 0.2f);
		Assert.False(officer.isAttacking);
		Assert.True(patrol.Contains("<imageOnWalk>") || patrol.Contains("<imageOnWaypoint>"));
		// Off the ground on his way to the third waypoint he falls: his waypoints are cleared, and the walk starts again from
		// the first of those he finds where he lands.
		officer.curWayPoint = 2;
		officer.transform.position = Avatar().position + new Vector3(2.5f, 3f, -2.5f);
		patrol += s.Do("wait 1");
		Assert.Empty(officer.Waypoints);
		Assert.Equal(0, officer.curWayPoint);
		patrol += s.Do("wait 1.5");
		officer.transform.position = Avatar().position + new Vector3(1.5f, 0f, 0f);
		PlaceBeforeAvatar(thug.gameObject, 1f);
		string guard = "";
		// At most 20 × 0.5 = 10 s; the loop stops as soon as the thug is dead.
		for (int i = 0; i < 20 && thug.tag != "DeathEnemy"; i++) {
			guard += s.Do("wait 0.5");
		}
		Assert.Equal("DeathEnemy", thug.tag);
		Assert.DoesNotContain("exception:", patrol + guard);
	}

	// ---------------------------------------------------------------- portal, night light

	// Walking out of the portal closes its list of destinations, walking into it (turned about) opens it; a choice moves the
	// player there.
	[Fact]
	public void ThePortalMovesThePlayerToTheChosenDestination() {
		Session s = ToCity();
		NpcsAway();
		// Walking out of the portal shows no list.
		Assert.DoesNotContain("Label \"Portal\"", s.Do("touch 170 250 0.5"));
		// Held for 3.6 s, this touch turns the avatar about so the next walk leads into the
		// portal.
		s.Do("touch 250 154 3.6");
		string list = s.Do("touch 170 250 0.5");
		Assert.Contains("Button \"City Park\"", list);
		string moved = s.Do("click City Park");
		// With precision 1 xunit rounds both values to one decimal place, so −19.96 still counts
		// as −20.
		Assert.Equal(-20f, Avatar().position.x, 1);
		Assert.Equal(20f, Avatar().position.z, 1);
		Assert.Equal("City Park", GameData.messageText);
		Assert.DoesNotContain("exception:", list + moved);
	}

	// The small behaviours of the district: the weathervane and the collectables turn, the fountain plays its take, the
	// square's UVs are laid from above, the construction site's scaffold is switched off once built.
	[Fact]
	public void TheSmallBehavioursActInTheCity() {
		Session s = ToCity();
		Transform vane = InCity("Weathervane").transform, pistol = InCity("Pistol").transform;
		Quaternion vaneBefore = vane.rotation, pistolBefore = pistol.rotation;
		string seen = s.Do("wait 0.5");
		// The vane may turn on any axis, so all angles are compared; the pistol turns only about
		// y.
		Assert.NotEqual(vaneBefore.eulerAngles, vane.rotation.eulerAngles);
		Assert.NotEqual(pistolBefore.eulerAngles.y, pistol.rotation.eulerAngles.y);
		Assert.True(InCity("Fountain").transform.GetChild(0).GetComponent<Animation>().IsPlaying("Default Take"));
		Mesh square = InCity("Square").GetComponent<MeshFilter>().mesh;
		// Each vertex's UV is its (x, z), the square's layout seen from above.
		Assert.Equal(square.vertices.Select(v => new Vector2(v.x, v.z)), square.uv);
		GameObject site = InCity("Construction Site");
		// Only the scaffold child is switched off; the site itself stays active.
		Assert.False(site.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(site.activeSelf);
		Assert.DoesNotContain("exception:", seen);
	}

	// The street lamp is lit at night and dark by day.
	[Theory]
	[InlineData(WeatherDayTime.Night, true)]
	[InlineData(WeatherDayTime.Noon, false)]
	public void TheNightLightFollowsTheDaytime(WeatherDayTime daytime, bool lit) {
		// The daytime is set in prepare, so it is already in place when the city is entered.
		ToCity(d => GameData.actualWeather.weatherDayTime = daytime);
		GameObject lamp = InCity("Street Lamp");
		Assert.Equal(lit, lamp.GetComponent<Light>().enabled);
		// After entering, the lamp keeps its Light but no Script_NightLight.
		Assert.Null(lamp.GetComponent<Script_NightLight>());
	}
}
