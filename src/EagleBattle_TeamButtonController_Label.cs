/*
 * Renders one team-member upgrade row and handles its upgrade press. Each time the object is
 * enabled, SetLabel copies the chosen member's level, max level, evolve step, attack values, cost,
 * name and ability text into private fields. It reads them from the static status holders, picking
 * the member by buttonName. It then shows one of three looks: hidden and locked, upgradable, or
 * ultimate. Upgrade_Button reuses those cached fields to choose buy, upgrade, evolve or ultimate,
 * checks gold, and hands the change to the game calculator along with a matching effect. Neither
 * method re-reads the status after a press.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_TeamButtonController_Label : MonoBehaviour
{
    //공통
    [Header("UI Object")]
    public Image Label_base;
    /// <summary>
    /// The first child of this object must carry a Text; the plain name or the "Ultimate" name is
    /// written there.
    /// </summary>
    public GameObject Label_name;
    /// <summary>
    /// Cost panel whose first child Text receives the upgrade cost and attack gain, or the unlock
    /// prompt at level 0.
    /// </summary>
    public GameObject Label_cost;
    /// <summary>
    /// The button's own Image and its first child's Image swap between affordable and unaffordable
    /// sprites, and the Text two levels down shows Buy, Evolve or Upgrade.
    /// </summary>
    public GameObject Upgrade_button;
    public Image icon_pic;
    public Image icon_lock;
    public Text level_text;

    /// <summary>
    /// Normal_text and Ultimate_text each need Text components on child 0 (attack) and child 1
    /// (ability); an active member shows exactly one of the two.
    /// </summary>
    public GameObject Normal_text;
    public GameObject Ultimate_text;

    //업그레이드 했을 때
    [Header("Pic Change")]
    public Sprite Foreground_upgrade;
    public Sprite Foreground_notUpgrade;
    public Sprite Label_base_lock;
    public Sprite Label_base_normal;
    public Sprite Label_base_ultimate;
    public Sprite UpgradeButton_upgrade;
    public Sprite UpgradeButton_notupgrade;

    [Header("GameCalculator")]
    public EagleBattle_GameCalculator gameCalculator;
    public TeamCharacter_Effect teamButtonEffect;

    [Header("Button Name")]
    public string buttonName;

    [Tooltip("Normal Variable")]
    bool isActive;
    int nowLevel;
    double nowAtk;
    double nextAtk;
    double costUpgrade;
    string nameLabel;
    string nowAbility;
    int maxLevel;

    /// <summary>
    /// Default step for the evolve test; every matched branch in SetLabel overwrites it with that
    /// member's stepLevel.
    /// </summary>
    int evoleLevel = 20;


    /// <summary>
    /// Runs each time the object becomes active, so reopening the panel refreshes the row from the
    /// current static data.
    /// </summary>
    private void OnEnable()
    {
        SetLabel();
    }

    private void SetLabel()
    {
        // The Player row is always active and reads StaticStatus_Player, whose attack values are
        // tap damage; every other name reads its own StaticStatus_Team entry. A name matching no
        // branch leaves every field as the previous call set it.
        if(buttonName == "Player_0") {
            isActive = true;
            nowLevel = StaticStatus_Player.level;
            maxLevel = StaticStatus_Player.maxLevel;

            evoleLevel = StaticStatus_Player.stepLevel;
            nowAtk = StaticStatus_Player.tapDamage;
            nextAtk = StaticStatus_Player.nextTapDamage;
            costUpgrade = StaticStatus_Player.costUpgrade;

            nameLabel = "Player";
            nowAbility = "Tap Damage +" + StaticStatus_Player.nowAbility + "%";
        } else if(buttonName == "Fox_1") {
            isActive = StaticStatus_Team.Fox_1.isActive;
            nowLevel = StaticStatus_Team.Fox_1.level;
            maxLevel = StaticStatus_Team.Fox_1.maxLevel;

            evoleLevel = StaticStatus_Team.Fox_1.stepLevel;
            nowAtk = StaticStatus_Team.Fox_1.nowAtk;
            nextAtk = StaticStatus_Team.Fox_1.nextAtk;
            costUpgrade = StaticStatus_Team.Fox_1.costUpgrade;

            nameLabel = StaticStatus_Team.Fox_1.name;
            nowAbility = "Critical Damage +" + StaticStatus_Team.Fox_1.nowAbility + "%";
        } else if(buttonName == "Boar_2") {
            isActive = StaticStatus_Team.Boar_2.isActive;
            nowLevel = StaticStatus_Team.Boar_2.level;
            maxLevel = StaticStatus_Team.Boar_2.maxLevel;

            evoleLevel = StaticStatus_Team.Boar_2.stepLevel;
            nowAtk = StaticStatus_Team.Boar_2.nowAtk;
            nextAtk = StaticStatus_Team.Boar_2.nextAtk;
            costUpgrade = StaticStatus_Team.Boar_2.costUpgrade;


            nameLabel = StaticStatus_Team.Boar_2.name;
            nowAbility = "Gold Dropped +" + StaticStatus_Team.Boar_2.nowAbility + "%";
        } else if(buttonName == "Wolf_3") {
            isActive = StaticStatus_Team.Wolf_3.isActive;
            nowLevel = StaticStatus_Team.Wolf_3.level;
            maxLevel = StaticStatus_Team.Wolf_3.maxLevel;

            evoleLevel = StaticStatus_Team.Wolf_3.stepLevel;
            nowAtk = StaticStatus_Team.Wolf_3.nowAtk;
            nextAtk = StaticStatus_Team.Wolf_3.nextAtk;
            costUpgrade = StaticStatus_Team.Wolf_3.costUpgrade;


            nameLabel = StaticStatus_Team.Wolf_3.name;
            nowAbility = "Critical Chance +" + StaticStatus_Team.Wolf_3.nowAbility + "%";
        } else if(buttonName == "Stag_1_4") {
            isActive = StaticStatus_Team.Stag_1_4.isActive;
            nowLevel = StaticStatus_Team.Stag_1_4.level;
            maxLevel = StaticStatus_Team.Stag_1_4.maxLevel;

            evoleLevel = StaticStatus_Team.Stag_1_4.stepLevel;
            nowAtk = StaticStatus_Team.Stag_1_4.nowAtk;
            nextAtk = StaticStatus_Team.Stag_1_4.nextAtk;
            costUpgrade = StaticStatus_Team.Stag_1_4.costUpgrade;


            nameLabel = StaticStatus_Team.Stag_1_4.name;
            nowAbility = "Collect Gold +" + StaticStatus_Team.Stag_1_4.nowAbility + "%";
        } else if(buttonName == "Duck_5") {
            isActive = StaticStatus_Team.Duck_5.isActive;
            nowLevel = StaticStatus_Team.Duck_5.level;
            maxLevel = StaticStatus_Team.Duck_5.maxLevel;

            evoleLevel = StaticStatus_Team.Duck_5.stepLevel;
            nowAtk = StaticStatus_Team.Duck_5.nowAtk;
            nextAtk = StaticStatus_Team.Duck_5.nextAtk;
            costUpgrade = StaticStatus_Team.Duck_5.costUpgrade;


            nameLabel = StaticStatus_Team.Duck_5.name;
            nowAbility = "Normal Chest Gold +" + StaticStatus_Team.Duck_5.nowAbility + "%";
        } else if(buttonName == "Sparrow_6") {
            isActive = StaticStatus_Team.Sparrow_6.isActive;
            nowLevel = StaticStatus_Team.Sparrow_6.level;
            maxLevel = StaticStatus_Team.Sparrow_6.maxLevel;

            evoleLevel = StaticStatus_Team.Sparrow_6.stepLevel;
            nowAtk = StaticStatus_Team.Sparrow_6.nowAtk;
            nextAtk = StaticStatus_Team.Sparrow_6.nextAtk;
            costUpgrade = StaticStatus_Team.Sparrow_6.costUpgrade;


            nameLabel = StaticStatus_Team.Sparrow_6.name;
            nowAbility = "Boss HP -" + StaticStatus_Team.Sparrow_6.nowAbility + "%";

        } else if(buttonName == "Goat_7") {
            isActive = StaticStatus_Team.Goat_7.isActive;
            nowLevel = StaticStatus_Team.Goat_7.level;
            maxLevel = StaticStatus_Team.Goat_7.maxLevel;

            evoleLevel = StaticStatus_Team.Goat_7.stepLevel;
            nowAtk = StaticStatus_Team.Goat_7.nowAtk;
            nextAtk = StaticStatus_Team.Goat_7.nextAtk;
            costUpgrade = StaticStatus_Team.Goat_7.costUpgrade;


            nameLabel = StaticStatus_Team.Goat_7.name;
            nowAbility = "Skill Damage +" + StaticStatus_Team.Goat_7.nowAbility + "%";
        } else if(buttonName == "Crow_8") {
            isActive = StaticStatus_Team.Crow_8.isActive;
            nowLevel = StaticStatus_Team.Crow_8.level;
            maxLevel = StaticStatus_Team.Crow_8.maxLevel;

            evoleLevel = StaticStatus_Team.Crow_8.stepLevel;
            nowAtk = StaticStatus_Team.Crow_8.nowAtk;
            nextAtk = StaticStatus_Team.Crow_8.nextAtk;
            costUpgrade = StaticStatus_Team.Crow_8.costUpgrade;


            nameLabel = StaticStatus_Team.Crow_8.name;
            nowAbility = "Tap Damage +" + StaticStatus_Team.Crow_8.nowAbility + "%";
        } else if(buttonName == "Crocodile_9") {
            isActive = StaticStatus_Team.Crocodile_9.isActive;
            nowLevel = StaticStatus_Team.Crocodile_9.level;
            maxLevel = StaticStatus_Team.Crocodile_9.maxLevel;

            evoleLevel = StaticStatus_Team.Crocodile_9.stepLevel;
            nowAtk = StaticStatus_Team.Crocodile_9.nowAtk;
            nextAtk = StaticStatus_Team.Crocodile_9.nextAtk;
            costUpgrade = StaticStatus_Team.Crocodile_9.costUpgrade;


            nameLabel = StaticStatus_Team.Crocodile_9.name;
            nowAbility = "This Dino's Damage +" + StaticStatus_Team.Crocodile_9.nowAbility + "%";
        } else if(buttonName == "Owl_10") {
            isActive = StaticStatus_Team.Owl_10.isActive;
            nowLevel = StaticStatus_Team.Owl_10.level;
            maxLevel = StaticStatus_Team.Owl_10.maxLevel;

            evoleLevel = StaticStatus_Team.Owl_10.stepLevel;
            nowAtk = StaticStatus_Team.Owl_10.nowAtk;
            nextAtk = StaticStatus_Team.Owl_10.nextAtk;
            costUpgrade = StaticStatus_Team.Owl_10.costUpgrade;


            nameLabel = StaticStatus_Team.Owl_10.name;
            nowAbility = "Collect Gold +" + StaticStatus_Team.Owl_10.nowAbility + "%";
        } else if(buttonName == "Bear_11") {
            isActive = StaticStatus_Team.Bear_11.isActive;
            nowLevel = StaticStatus_Team.Bear_11.level;
            maxLevel = StaticStatus_Team.Bear_11.maxLevel;

            evoleLevel = StaticStatus_Team.Bear_11.stepLevel;
            nowAtk = StaticStatus_Team.Bear_11.nowAtk;
            nextAtk = StaticStatus_Team.Bear_11.nextAtk;
            costUpgrade = StaticStatus_Team.Bear_11.costUpgrade;


            nameLabel = StaticStatus_Team.Bear_11.name;
            nowAbility = "Critical Chance +" + StaticStatus_Team.Bear_11.nowAbility + "%";
        } else if(buttonName == "Seagull_12") {
            isActive = StaticStatus_Team.Seagull_12.isActive;
            nowLevel = StaticStatus_Team.Seagull_12.level;
            maxLevel = StaticStatus_Team.Seagull_12.maxLevel;

            evoleLevel = StaticStatus_Team.Seagull_12.stepLevel;
            nowAtk = StaticStatus_Team.Seagull_12.nowAtk;
            nextAtk = StaticStatus_Team.Seagull_12.nextAtk;
            costUpgrade = StaticStatus_Team.Seagull_12.costUpgrade;


            nameLabel = StaticStatus_Team.Seagull_12.name;
            nowAbility = "Skill Damage +" + StaticStatus_Team.Seagull_12.nowAbility + "%";
        } else if(buttonName == "Stag_2_13") {
            isActive = StaticStatus_Team.Stag_2_13.isActive;
            nowLevel = StaticStatus_Team.Stag_2_13.level;
            maxLevel = StaticStatus_Team.Stag_2_13.maxLevel;

            evoleLevel = StaticStatus_Team.Stag_2_13.stepLevel;
            nowAtk = StaticStatus_Team.Stag_2_13.nowAtk;
            nextAtk = StaticStatus_Team.Stag_2_13.nextAtk;
            costUpgrade = StaticStatus_Team.Stag_2_13.costUpgrade;


            nameLabel = StaticStatus_Team.Stag_2_13.name;
            nowAbility = "Gold Dropped +" + StaticStatus_Team.Stag_2_13.nowAbility + "%";
        } else if(buttonName == "Rhino_14") {
            isActive = StaticStatus_Team.Rhino_14.isActive;
            nowLevel = StaticStatus_Team.Rhino_14.level;
            maxLevel = StaticStatus_Team.Rhino_14.maxLevel;

            evoleLevel = StaticStatus_Team.Rhino_14.stepLevel;
            nowAtk = StaticStatus_Team.Rhino_14.nowAtk;
            nextAtk = StaticStatus_Team.Rhino_14.nextAtk;
            costUpgrade = StaticStatus_Team.Rhino_14.costUpgrade;


            nameLabel = StaticStatus_Team.Rhino_14.name;
            nowAbility = "Critical Damage +" + StaticStatus_Team.Rhino_14.nowAbility + "%";
        } else if(buttonName == "Lion_15") {
            isActive = StaticStatus_Team.Lion_15.isActive;
            nowLevel = StaticStatus_Team.Lion_15.level;
            maxLevel = StaticStatus_Team.Lion_15.maxLevel;

            evoleLevel = StaticStatus_Team.Lion_15.stepLevel;
            nowAtk = StaticStatus_Team.Lion_15.nowAtk;
            nextAtk = StaticStatus_Team.Lion_15.nextAtk;
            costUpgrade = StaticStatus_Team.Lion_15.costUpgrade;

            nameLabel = StaticStatus_Team.Lion_15.name;
            nowAbility = "Team Damage +" + StaticStatus_Team.Lion_15.nowAbility + "%";
        }

        // isActive picks hidden versus shown. Among shown members, reaching or passing maxLevel
        // picks the ultimate look, which has no cost panel and no upgrade button.
        if(isActive)
        {
            if(nowLevel >= maxLevel)
            {
                Label_base.sprite = Label_base_ultimate;
                Label_name.SetActive(true);
                // Ultimate rows prefix the name with "Ultimate" and show only the current attack
                // and ability, since there is no next level to price.
                Label_name.transform.GetChild(0).GetComponent<Text>().text = "Ultimate " + nameLabel;
                
                Label_cost.SetActive(false);
                Upgrade_button.SetActive(false);
                Normal_text.SetActive(false);
                Ultimate_text.SetActive(true);
                // ChangeNumberToUnit formats the attack for display; the ability line is the
                // string prebuilt in the matching branch above.
                Ultimate_text.transform.GetChild(0).GetComponent<Text>().text = "ATK : " + ChangeNumberToUnit.ChangeToUnit(nowAtk);
                Ultimate_text.transform.GetChild(1).GetComponent<Text>().text = nowAbility;
                icon_pic.color = Color.white;
                icon_lock.gameObject.SetActive(false);
                level_text.text = nowLevel + "";
            }
            else
            {
                Label_base.sprite = Label_base_normal;
                Label_name.SetActive(true);
                Label_name.transform.GetChild(0).GetComponent<Text>().text = nameLabel;
                Label_cost.SetActive(true);
                // The cost text shows the gain from one upgrade, not the next total: nowAtk 120
                // and nextAtk 150 give "ATK+" followed by the formatted 30.
                string nextAtkText = ChangeNumberToUnit.ChangeToUnit(nextAtk - nowAtk);
                Label_cost.transform.GetChild(0).GetComponent<Text>().text = ChangeNumberToUnit.ChangeToUnit(costUpgrade) + "\nATK+" + nextAtkText;
                Upgrade_button.SetActive(true);

                // Level 0 means the member is available but not yet bought. These assignments run
                // after the normal ones, so they overwrite the background sprite and cost text
                // with the lock look and the unlock prompt.
                if(nowLevel == 0) {
                    Label_base.sprite = Label_base_lock;
                    Label_cost.transform.GetChild(0).GetComponent<Text>().text = ChangeNumberToUnit.ChangeToUnit(costUpgrade) + "\nBuy to unlock";
                    Upgrade_button.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Buy";
                    
                } else if((nowLevel + 1) % evoleLevel == 0) {
                    // Evolve is shown when the next level is a multiple of the step. With a step
                    // of 20, levels 19 and 39 show Evolve and level 20 shows Upgrade. A step of 0
                    // would make this modulo throw for any level above 0.
                    Upgrade_button.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Evolve";
                } else {
                    Upgrade_button.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "Upgrade";
                }

                //Upgrage Button
                if(StaticStatus_Game.nowGold >= costUpgrade)
                {
                    // The sprites reflect gold at the moment SetLabel ran; only a later enable,
                    // which calls SetLabel again, re-checks affordability.
                    Upgrade_button.transform.GetChild(0).GetComponent<Image>().sprite = Foreground_upgrade;
                    Upgrade_button.GetComponent<Image>().sprite = UpgradeButton_upgrade;
                }
                else
                {
                    Upgrade_button.transform.GetChild(0).GetComponent<Image>().sprite = Foreground_notUpgrade;
                    Upgrade_button.GetComponent<Image>().sprite = UpgradeButton_notupgrade;
                }
                Ultimate_text.SetActive(false);
                Normal_text.SetActive(true);
                Normal_text.transform.GetChild(0).GetComponent<Text>().text = "ATK : " + ChangeNumberToUnit.ChangeToUnit(nowAtk);
                Normal_text.transform.GetChild(1).GetComponent<Text>().text = nowAbility;
                icon_pic.color = Color.white;

                // An active member at level 0 keeps the lock icon over its full-colour picture
                // until it is bought.
                if(nowLevel == 0) {
                    icon_lock.gameObject.SetActive(true);
                }
                else {
                    icon_lock.gameObject.SetActive(false);
                }
                level_text.text = nowLevel + "";
            }
        }
        else
        {
            // The row deactivates itself, but the remaining lines still run in this call. They set
            // the locked look: a blacked-out icon, lock shown, level 0, and every panel hidden.
            gameObject.SetActive(false);
            Label_base.sprite = Label_base_lock;
            Label_name.SetActive(false);
            Label_cost.SetActive(false);
            Upgrade_button.SetActive(false);
            Normal_text.SetActive(false);
            Ultimate_text.SetActive(false);
            icon_pic.color = Color.black;
            icon_lock.gameObject.SetActive(true);
            level_text.text = 0 + "";
        }

    }

    /// <summary>
    /// Handler for the row's upgrade press. It acts only for an active member below maxLevel, and
    /// the level and cost it tests are those cached by the last SetLabel. When gold is below
    /// costUpgrade, every branch does nothing. This method does not call SetLabel itself.
    /// </summary>
    public void Upgrade_Button()
    {
        if(isActive) {
            if(nowLevel < maxLevel) {
                if(nowLevel == 0) //기본 업그레이드
                {
                    // Level 0 takes the buy path; the calculator is called before the buy effect
                    // plays.
                    if(StaticStatus_Game.nowGold >= costUpgrade)
                    {
                        gameCalculator.TeamButton_Buy(buttonName);
                        teamButtonEffect.BuyEffect();
                    }
                    else
                    {
                        //돈 부족
                    }
                } 
                else if((nowLevel + 1) % evoleLevel == 0) //진화
                {
                    if(StaticStatus_Game.nowGold >= costUpgrade)
                    {
                        // Within an evolve step, the step into maxLevel is the ultimate one. With
                        // maxLevel 100 and step 20, level 99 gives 100 % 20 == 0 and 99 == 100 −
                        // 1, so the ultimate effect and calculator call fire; level 79 takes the
                        // ordinary evolve path. If maxLevel is not a multiple of the step, this
                        // branch is never reached.
                        if(nowLevel == maxLevel - 1) {
                            teamButtonEffect.UltimateEffect();
                            gameCalculator.TeamButton_Ultimate(buttonName);
                        }
                        else {
                            teamButtonEffect.EvoleEffect();
                            gameCalculator.TeamButton_Evole(buttonName);
                        }
                            
                    }
                    else
                    {
                        //돈 부족
                    }
                }
                else
                {
                    // Every other level below maxLevel is a plain upgrade, gated by the same gold
                    // check, with the calculator called before the effect.
                    if(StaticStatus_Game.nowGold >= costUpgrade)
                    {
                        gameCalculator.TeamButton_Upgrade(buttonName);
                        teamButtonEffect.UpgradeEffect();
                    }
                    else
                    {
                        //돈 부족
                    }
                }
            }
        }
    }
}
