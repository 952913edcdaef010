/*
 * Relays commands to fifteen character objects assigned in the Inspector, one per team slot, by
 * sending a method name through Unity's SendMessage. Slot state is read from StaticStatus_Team. On
 * Start, and in the resume and stop broadcasts, a slot is messaged only when its level is above
 * zero. The public methods instead take a team name string and message the one slot whose key
 * matches exactly, so a name that matches no key does nothing. Buying adds an activation message
 * to the effect, the same activation that Start sends to slots already owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_TeamController : MonoBehaviour {

	/// <summary>
	/// Each field is paired with the StaticStatus_Team member of the same animal and with a string
	/// key equal to that member's name, such as "Fox_1". Any field that can be messaged must be
	/// assigned, or the SendMessage call on it throws.
	/// </summary>
	public GameObject team_1_Fox;
	public GameObject team_2_Boar;
	public GameObject team_3_Wolf;
	/// <summary>
	/// Paired with StaticStatus_Team.Stag_1_4 and the key "Stag_1_4", which list the field name's
	/// two numbers in reverse order.
	/// </summary>
	public GameObject team_4_Stag_1;
	public GameObject team_5_Duck;
	public GameObject team_6_Sparrow;
	public GameObject team_7_Goat;
	public GameObject team_8_Crow;
	public GameObject team_9_Crocodile;
	public GameObject team_10_Owl;
	public GameObject team_11_Bear;
	public GameObject team_12_Seagull;
	/// <summary>
	/// Likewise paired with Stag_2_13 and the key "Stag_2_13", with the field's numbers reversed.
	/// </summary>
	public GameObject team_13_Stag_2;
	public GameObject team_14_Rhino;
	public GameObject team_15_Lion;

	/// <summary>
	/// Runs the activation pass once at startup, so slots whose level is already above zero get
	/// SetActiveCharacter without going through BuyTeamFirstTime.
	/// </summary>
	private void Start () 
	{
		SetTeamCharacter();
	}

	private void Update () 
	{
		
	}

	/// <summary>
	/// Levels are read fresh on each call, so slots bought after Start are included, and slots at
	/// level 0 or below are skipped. If a slot's object has no component with a SetResumeAttack
	/// method, SendMessage's default RequireReceiver option logs an error instead of throwing.
	/// </summary>
	private void SetResumeAttack()
	{
		// Team lv.1
		if(StaticStatus_Team.Fox_1.level > 0)
		{ team_1_Fox.SendMessage("SetResumeAttack"); }

		// Team lv.2
		if(StaticStatus_Team.Boar_2.level > 0)
		{ team_2_Boar.SendMessage("SetResumeAttack"); }
		
		// Team lv.3
		if(StaticStatus_Team.Wolf_3.level > 0)
		{ team_3_Wolf.SendMessage("SetResumeAttack"); }

		// Team lv.4
		if(StaticStatus_Team.Stag_1_4.level > 0)
		{ team_4_Stag_1.SendMessage("SetResumeAttack"); }
		
		// Team lv.5
		if(StaticStatus_Team.Duck_5.level > 0)
		{ team_5_Duck.SendMessage("SetResumeAttack"); }

		// Team lv.6
		if(StaticStatus_Team.Sparrow_6.level > 0)
		{ team_6_Sparrow.SendMessage("SetResumeAttack"); }

		// Team lv.7
		if(StaticStatus_Team.Goat_7.level > 0)
		{ team_7_Goat.SendMessage("SetResumeAttack"); }
		
		// Team lv.8
		if(StaticStatus_Team.Crow_8.level > 0)
		{ team_8_Crow.SendMessage("SetResumeAttack"); }

		// Team lv.9
		if(StaticStatus_Team.Crocodile_9.level > 0)
		{ team_9_Crocodile.SendMessage("SetResumeAttack"); }

		// Team lv.10
		if(StaticStatus_Team.Owl_10.level > 0)
		{ team_10_Owl.SendMessage("SetResumeAttack"); }
		
		// Team lv.11
		if(StaticStatus_Team.Bear_11.level > 0)
		{ team_11_Bear.SendMessage("SetResumeAttack"); }

		// Team lv.12
		if(StaticStatus_Team.Seagull_12.level > 0)
		{ team_12_Seagull.SendMessage("SetResumeAttack"); }

		// Team lv.13
		if(StaticStatus_Team.Stag_2_13.level > 0)
		{ team_13_Stag_2.SendMessage("SetResumeAttack"); }
		
		// Team lv.14
		if(StaticStatus_Team.Rhino_14.level > 0)
		{ team_14_Rhino.SendMessage("SetResumeAttack"); }

		// Team lv.15
		if(StaticStatus_Team.Lion_15.level > 0)
		{ team_15_Lion.SendMessage("SetResumeAttack"); }
	}

	/// <summary>
	/// Mirrors SetResumeAttack with the SetStopAttack message and the same level filter, so with
	/// unchanged levels both reach exactly the same slots.
	/// </summary>
	private void SetStopAttack()
	{
		// Team lv.1
		if(StaticStatus_Team.Fox_1.level > 0)
		{ team_1_Fox.SendMessage("SetStopAttack"); }

		// Team lv.2
		if(StaticStatus_Team.Boar_2.level > 0)
		{ team_2_Boar.SendMessage("SetStopAttack"); }
		
		// Team lv.3
		if(StaticStatus_Team.Wolf_3.level > 0)
		{ team_3_Wolf.SendMessage("SetStopAttack"); }

		// Team lv.4
		if(StaticStatus_Team.Stag_1_4.level > 0)
		{ team_4_Stag_1.SendMessage("SetStopAttack"); }
		
		// Team lv.5
		if(StaticStatus_Team.Duck_5.level > 0)
		{ team_5_Duck.SendMessage("SetStopAttack"); }

		// Team lv.6
		if(StaticStatus_Team.Sparrow_6.level > 0)
		{ team_6_Sparrow.SendMessage("SetStopAttack"); }

		// Team lv.7
		if(StaticStatus_Team.Goat_7.level > 0)
		{ team_7_Goat.SendMessage("SetStopAttack"); }
		
		// Team lv.8
		if(StaticStatus_Team.Crow_8.level > 0)
		{ team_8_Crow.SendMessage("SetStopAttack"); }

		// Team lv.9
		if(StaticStatus_Team.Crocodile_9.level > 0)
		{ team_9_Crocodile.SendMessage("SetStopAttack"); }

		// Team lv.10
		if(StaticStatus_Team.Owl_10.level > 0)
		{ team_10_Owl.SendMessage("SetStopAttack"); }
		
		// Team lv.11
		if(StaticStatus_Team.Bear_11.level > 0)
		{ team_11_Bear.SendMessage("SetStopAttack"); }

		// Team lv.12
		if(StaticStatus_Team.Seagull_12.level > 0)
		{ team_12_Seagull.SendMessage("SetStopAttack"); }

		// Team lv.13
		if(StaticStatus_Team.Stag_2_13.level > 0)
		{ team_13_Stag_2.SendMessage("SetStopAttack"); }
		
		// Team lv.14
		if(StaticStatus_Team.Rhino_14.level > 0)
		{ team_14_Rhino.SendMessage("SetStopAttack"); }

		// Team lv.15
		if(StaticStatus_Team.Lion_15.level > 0)
		{ team_15_Lion.SendMessage("SetStopAttack"); }
	}

	/// <summary>
	/// This is the pass Start runs, with the same level filter and slot order as the two broadcasts
	/// above. For example, with Fox_1 at level 2 and Boar_2 at level 0, only team_1_Fox receives
	/// SetActiveCharacter.
	/// </summary>
	private void SetTeamCharacter()
	{
		// Team lv.1
		if(StaticStatus_Team.Fox_1.level > 0)
		{ team_1_Fox.SendMessage("SetActiveCharacter"); }

		// Team lv.2
		if(StaticStatus_Team.Boar_2.level > 0)
		{ team_2_Boar.SendMessage("SetActiveCharacter"); }
		
		// Team lv.3
		if(StaticStatus_Team.Wolf_3.level > 0)
		{ team_3_Wolf.SendMessage("SetActiveCharacter"); }

		// Team lv.4
		if(StaticStatus_Team.Stag_1_4.level > 0)
		{ team_4_Stag_1.SendMessage("SetActiveCharacter"); }
		
		// Team lv.5
		if(StaticStatus_Team.Duck_5.level > 0)
		{ team_5_Duck.SendMessage("SetActiveCharacter"); }

		// Team lv.6
		if(StaticStatus_Team.Sparrow_6.level > 0)
		{ team_6_Sparrow.SendMessage("SetActiveCharacter"); }

		// Team lv.7
		if(StaticStatus_Team.Goat_7.level > 0)
		{ team_7_Goat.SendMessage("SetActiveCharacter"); }
		
		// Team lv.8
		if(StaticStatus_Team.Crow_8.level > 0)
		{ team_8_Crow.SendMessage("SetActiveCharacter"); }

		// Team lv.9
		if(StaticStatus_Team.Crocodile_9.level > 0)
		{ team_9_Crocodile.SendMessage("SetActiveCharacter"); }

		// Team lv.10
		if(StaticStatus_Team.Owl_10.level > 0)
		{ team_10_Owl.SendMessage("SetActiveCharacter"); }
		
		// Team lv.11
		if(StaticStatus_Team.Bear_11.level > 0)
		{ team_11_Bear.SendMessage("SetActiveCharacter"); }

		// Team lv.12
		if(StaticStatus_Team.Seagull_12.level > 0)
		{ team_12_Seagull.SendMessage("SetActiveCharacter"); }

		// Team lv.13
		if(StaticStatus_Team.Stag_2_13.level > 0)
		{ team_13_Stag_2.SendMessage("SetActiveCharacter"); }
		
		// Team lv.14
		if(StaticStatus_Team.Rhino_14.level > 0)
		{ team_14_Rhino.SendMessage("SetActiveCharacter"); }

		// Team lv.15
		if(StaticStatus_Team.Lion_15.level > 0)
		{ team_15_Lion.SendMessage("SetActiveCharacter"); }
	}
	
	/// <summary>
	/// Compares teamName against all fifteen keys with no early exit; the keys are distinct, so at
	/// most one slot gets UpgradeEffect. String == is ordinal and case-sensitive, so "fox_1" or
	/// null matches nothing, and the slot's level is not checked here.
	/// </summary>
	public void UpgradeTeam(string teamName)
	{	
		// Team lv.1
		if(teamName == "Fox_1")
		{ team_1_Fox.SendMessage("UpgradeEffect"); }

		// Team lv.2
		if(teamName == "Boar_2")
		{ team_2_Boar.SendMessage("UpgradeEffect"); }
		
		// Team lv.3
		if(teamName == "Wolf_3")
		{ team_3_Wolf.SendMessage("UpgradeEffect"); }

		// Team lv.4
		if(teamName == "Stag_1_4")
		{ team_4_Stag_1.SendMessage("UpgradeEffect"); }
		
		// Team lv.5
		if(teamName == "Duck_5")
		{ team_5_Duck.SendMessage("UpgradeEffect"); }

		// Team lv.6
		if(teamName == "Sparrow_6")
		{ team_6_Sparrow.SendMessage("UpgradeEffect"); }

		// Team lv.7
		if(teamName == "Goat_7")
		{ team_7_Goat.SendMessage("UpgradeEffect"); }
		
		// Team lv.8
		if(teamName == "Crow_8")
		{ team_8_Crow.SendMessage("UpgradeEffect"); }

		// Team lv.9
		if(teamName == "Crocodile_9")
		{ team_9_Crocodile.SendMessage("UpgradeEffect"); }

		// Team lv.10
		if(teamName == "Owl_10")
		{ team_10_Owl.SendMessage("UpgradeEffect"); }
		
		// Team lv.11
		if(teamName == "Bear_11")
		{ team_11_Bear.SendMessage("UpgradeEffect"); }

		// Team lv.12
		if(teamName == "Seagull_12")
		{ team_12_Seagull.SendMessage("UpgradeEffect"); }

		// Team lv.13
		if(teamName == "Stag_2_13")
		{ team_13_Stag_2.SendMessage("UpgradeEffect"); }
		
		// Team lv.14
		if(teamName == "Rhino_14")
		{ team_14_Rhino.SendMessage("UpgradeEffect"); }

		// Team lv.15
		if(teamName == "Lion_15")
		{ team_15_Lion.SendMessage("UpgradeEffect"); }
	}
	
	/// <summary>
	/// Uses the same key matching as UpgradeTeam. Because SendMessage matches by name, the
	/// receiving method must be named EvoleEffect exactly.
	/// </summary>
	public void EvoleTeam(string teamName)
	{
		// Team lv.1
		if(teamName == "Fox_1")
		{ team_1_Fox.SendMessage("EvoleEffect"); }

		// Team lv.2
		if(teamName == "Boar_2")
		{ team_2_Boar.SendMessage("EvoleEffect"); }
		
		// Team lv.3
		if(teamName == "Wolf_3")
		{ team_3_Wolf.SendMessage("EvoleEffect"); }

		// Team lv.4
		if(teamName == "Stag_1_4")
		{ team_4_Stag_1.SendMessage("EvoleEffect"); }
		
		// Team lv.5
		if(teamName == "Duck_5")
		{ team_5_Duck.SendMessage("EvoleEffect"); }

		// Team lv.6
		if(teamName == "Sparrow_6")
		{ team_6_Sparrow.SendMessage("EvoleEffect"); }

		// Team lv.7
		if(teamName == "Goat_7")
		{ team_7_Goat.SendMessage("EvoleEffect"); }
		
		// Team lv.8
		if(teamName == "Crow_8")
		{ team_8_Crow.SendMessage("EvoleEffect"); }

		// Team lv.9
		if(teamName == "Crocodile_9")
		{ team_9_Crocodile.SendMessage("EvoleEffect"); }

		// Team lv.10
		if(teamName == "Owl_10")
		{ team_10_Owl.SendMessage("EvoleEffect"); }
		
		// Team lv.11
		if(teamName == "Bear_11")
		{ team_11_Bear.SendMessage("EvoleEffect"); }

		// Team lv.12
		if(teamName == "Seagull_12")
		{ team_12_Seagull.SendMessage("EvoleEffect"); }

		// Team lv.13
		if(teamName == "Stag_2_13")
		{ team_13_Stag_2.SendMessage("EvoleEffect"); }
		
		// Team lv.14
		if(teamName == "Rhino_14")
		{ team_14_Rhino.SendMessage("EvoleEffect"); }

		// Team lv.15
		if(teamName == "Lion_15")
		{ team_15_Lion.SendMessage("EvoleEffect"); }
	}
	
	/// <summary>
	/// Uses the same matching again to send UltimateEffect; an unknown teamName is ignored without
	/// any message.
	/// </summary>
	public void UltimateTeam(string teamName)
	{	
		// Team lv.1
		if(teamName == "Fox_1")
		{ team_1_Fox.SendMessage("UltimateEffect"); }

		// Team lv.2
		if(teamName == "Boar_2")
		{ team_2_Boar.SendMessage("UltimateEffect"); }
		
		// Team lv.3
		if(teamName == "Wolf_3")
		{ team_3_Wolf.SendMessage("UltimateEffect"); }

		// Team lv.4
		if(teamName == "Stag_1_4")
		{ team_4_Stag_1.SendMessage("UltimateEffect"); }
		
		// Team lv.5
		if(teamName == "Duck_5")
		{ team_5_Duck.SendMessage("UltimateEffect"); }

		// Team lv.6
		if(teamName == "Sparrow_6")
		{ team_6_Sparrow.SendMessage("UltimateEffect"); }

		// Team lv.7
		if(teamName == "Goat_7")
		{ team_7_Goat.SendMessage("UltimateEffect"); }
		
		// Team lv.8
		if(teamName == "Crow_8")
		{ team_8_Crow.SendMessage("UltimateEffect"); }

		// Team lv.9
		if(teamName == "Crocodile_9")
		{ team_9_Crocodile.SendMessage("UltimateEffect"); }

		// Team lv.10
		if(teamName == "Owl_10")
		{ team_10_Owl.SendMessage("UltimateEffect"); }
		
		// Team lv.11
		if(teamName == "Bear_11")
		{ team_11_Bear.SendMessage("UltimateEffect"); }

		// Team lv.12
		if(teamName == "Seagull_12")
		{ team_12_Seagull.SendMessage("UltimateEffect"); }

		// Team lv.13
		if(teamName == "Stag_2_13")
		{ team_13_Stag_2.SendMessage("UltimateEffect"); }
		
		// Team lv.14
		if(teamName == "Rhino_14")
		{ team_14_Rhino.SendMessage("UltimateEffect"); }

		// Team lv.15
		if(teamName == "Lion_15")
		{ team_15_Lion.SendMessage("UltimateEffect"); }
	}

	/// <summary>
	/// Uses the same key matching, but the chosen slot gets two messages, whatever its current
	/// level. Nothing here records the purchase, so calling again with the same name repeats both
	/// messages.
	/// </summary>
	public void BuyTeamFirstTime(string teamName)
	{
		// Team lv.1
		if(teamName == "Fox_1")
		{ 
			// SendMessage runs the receiver synchronously, so activation has finished before
			// BuyEffect is sent.
			team_1_Fox.SendMessage("SetActiveCharacter");
			team_1_Fox.SendMessage("BuyEffect"); 
		}
		
		// Team lv.2
		if(teamName == "Boar_2")
		{ 
			team_2_Boar.SendMessage("SetActiveCharacter");
			team_2_Boar.SendMessage("BuyEffect"); 
		}
		
		// Team lv.3
		if(teamName == "Wolf_3")
		{ 
			team_3_Wolf.SendMessage("SetActiveCharacter");
			team_3_Wolf.SendMessage("BuyEffect"); 
		}
		
		// Team lv.4
		if(teamName == "Stag_1_4")
		{ 
			team_4_Stag_1.SendMessage("SetActiveCharacter");
			team_4_Stag_1.SendMessage("BuyEffect"); 
		}
		
		// Team lv.5
		if(teamName == "Duck_5")
		{ 
			team_5_Duck.SendMessage("SetActiveCharacter");
			team_5_Duck.SendMessage("BuyEffect"); 
		}
		
		// Team lv.6
		if(teamName == "Sparrow_6")
		{ 
			team_6_Sparrow.SendMessage("SetActiveCharacter");
			team_6_Sparrow.SendMessage("BuyEffect"); 
		}
		
		// Team lv.7
		if(teamName == "Goat_7")
		{ 
			team_7_Goat.SendMessage("SetActiveCharacter");
			team_7_Goat.SendMessage("BuyEffect"); 
		}
		
		// Team lv.8
		if(teamName == "Crow_8")
		{ 
			team_8_Crow.SendMessage("SetActiveCharacter");
			team_8_Crow.SendMessage("BuyEffect"); 
		}
		
		// Team lv.9
		if(teamName == "Crocodile_9")
		{ 
			team_9_Crocodile.SendMessage("SetActiveCharacter");
			team_9_Crocodile.SendMessage("BuyEffect"); 
		}
		
		// Team lv.10
		if(teamName == "Owl_10")
		{ 
			team_10_Owl.SendMessage("SetActiveCharacter");
			team_10_Owl.SendMessage("BuyEffect"); 
		}
		
		// Team lv.11
		if(teamName == "Bear_11")
		{ 
			team_11_Bear.SendMessage("SetActiveCharacter");
			team_11_Bear.SendMessage("BuyEffect"); 
		}
		
		// Team lv.12
		if(teamName == "Seagull_12")
		{ 
			team_12_Seagull.SendMessage("SetActiveCharacter");
			team_12_Seagull.SendMessage("BuyEffect"); 
		}
		
		// Team lv.13
		if(teamName == "Stag_2_13")
		{ 
			team_13_Stag_2.SendMessage("SetActiveCharacter");
			team_13_Stag_2.SendMessage("BuyEffect"); 
		}
		
		// Team lv.14
		if(teamName == "Rhino_14")
		{ 
			team_14_Rhino.SendMessage("SetActiveCharacter");
			team_14_Rhino.SendMessage("BuyEffect"); 
		}
		
		// Team lv.15
		if(teamName == "Lion_15")
		{ 
			team_15_Lion.SendMessage("SetActiveCharacter");
			team_15_Lion.SendMessage("BuyEffect"); 
		}
	}
}
