/*
 * Shows one achievement row's state and handles its claim tap. Each time the object is enabled,
 * SetLabel copies the star level, progress, goal and reward of the static record chosen by
 * buttonName into private fields. It then switches the row between an in-progress look and a
 * finished look. Upgrade_Button reads those cached fields, plays an effect and passes the matching
 * achievement key to the game calculator. Within this class the label is only rebuilt in OnEnable,
 * so after a claim the row keeps its old look until the object is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_AchievementButtonController_Label : MonoBehaviour
{
    [Header("Controller")]
    public EagleBattle_GameCalculator gameCalculator;
    public EagleBattle_SpawnRewardController spawnRewardController;
    /// <summary>
    /// Upgrade_Button calls either its completion effect for the final star or its ordinary claim
    /// effect.
    /// </summary>
    public AchievementButton_Effect achievementButton_Effect;

    [Header("UI Object")]
    public Image Label_base;
    /// <summary>
    /// Parent whose child images are the stars; SetLabel colours them in child order.
    /// </summary>
    public GameObject Label_star;
    /// <summary>
    /// SetLabel expects child 0 to hold the progress Text and child 1 the reward Text; reordering
    /// the children puts the values in the wrong place.
    /// </summary>
    public GameObject Normal_text;
    public GameObject Ultimate_text;
    /// <summary>
    /// Its child 0 Image carries the foreground sprite and its own Image the background sprite,
    /// both switched by whether the goal is reached.
    /// </summary>
    public GameObject Claim_button;

    [Header("UI Effect Pos")]
    public GameObject Gem_acheivement_pos;

    [Header("Pic Change")]
    public Sprite Foreground_claim;
    public Sprite Foreground_notClaim;
    public Sprite Label_base_normal;
    public Sprite Label_base_ultimate;
    public Sprite Star_grey;
    public Sprite Star_yellow;
    public Sprite ClaimButton_upgrade;
    public Sprite ClaimButton_notupgrade;

    [Header("Button Name")]
    public string buttonName;

    [Tooltip("Normal Variable")]
    //varable
    private int nowProgress_Star;
    private int maxProgress_Star;
    private double nowProgress;
    private double maxProgress;
    private int reward;
    /// <summary>
    /// Runs on every enable, so progress that changed while the object was inactive is shown as
    /// soon as it becomes active.
    /// </summary>
    void OnEnable()
    {
        // **Setlabel at start
        SetLabel();
    }
    void SetLabel()
    {
        // A name matching none of the branches leaves the cached fields as they were; on a first
        // enable they are all zero, so the 0 < 0 test below fails and the finished look is shown.
        if (buttonName == "Achievement_1")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_1.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_1.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_1.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_1.maxProgress;
            reward = StaticStatus_Button.AchievementButton_1.reward;
        }
        else if (buttonName == "Achievement_2")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_2.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_2.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_2.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_2.maxProgress;
            reward = StaticStatus_Button.AchievementButton_2.reward;
        }
        else if (buttonName == "Achievement_3")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_3.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_3.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_3.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_3.maxProgress;
            reward = StaticStatus_Button.AchievementButton_3.reward;
        }
        else if (buttonName == "Achievement_4")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_4.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_4.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_4.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_4.maxProgress;
            reward = StaticStatus_Button.AchievementButton_4.reward;
        }
        else if (buttonName == "Achievement_5")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_5.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_5.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_5.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_5.maxProgress;
            reward = StaticStatus_Button.AchievementButton_5.reward;
        }
        else if (buttonName == "Achievement_6")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_6.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_6.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_6.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_6.maxProgress;
            reward = StaticStatus_Button.AchievementButton_6.reward;
        }
        else if (buttonName == "Achievement_7")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_7.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_7.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_7.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_7.maxProgress;
            reward = StaticStatus_Button.AchievementButton_7.reward;
        }
        else if (buttonName == "Achievement_8")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_8.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_8.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_8.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_8.maxProgress;
            reward = StaticStatus_Button.AchievementButton_8.reward;
        }
        else if (buttonName == "Achievement_9")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_9.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_9.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_9.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_9.maxProgress;
            reward = StaticStatus_Button.AchievementButton_9.reward;
        }
        else if (buttonName == "Achievement_10")
        {
            nowProgress_Star = StaticStatus_Button.AchievementButton_10.nowProgress_Star;
            maxProgress_Star = StaticStatus_Button.AchievementButton_10.maxProgress_Star;
            nowProgress = StaticStatus_Button.AchievementButton_10.nowProgress;
            maxProgress = StaticStatus_Button.AchievementButton_10.maxProgress;
            reward = StaticStatus_Button.AchievementButton_10.reward;
        }

        //set label
        if (nowProgress_Star < maxProgress_Star)
        {
            // In-progress branch: tiers remain, so the row shows the progress text, the reward and
            // the claim button.
            Label_base.sprite = Label_base_normal;
            Ultimate_text.SetActive(false);
            Normal_text.SetActive(true);
            // Progress and goal are each formatted by ChangeNumberToUnit and joined with a slash;
            // the reward gets an x prefix, so a reward of 5 reads x5.
            Normal_text.transform.transform.GetChild(0).GetComponent<Text>().text = ChangeNumberToUnit.ChangeToUnit(nowProgress) + "/" + ChangeNumberToUnit.ChangeToUnit(maxProgress);
            Normal_text.transform.transform.GetChild(1).GetComponent<Text>().text = "x" + reward;
            Claim_button.SetActive(true);

            // The claim sprites appear only once progress has reached the goal; the button stays
            // active either way, and Upgrade_Button repeats this test, so a tap before then does
            // nothing.
            if (nowProgress >= maxProgress)
            {
                Claim_button.transform.GetChild(0).GetComponent<Image>().sprite = Foreground_claim;
                Claim_button.GetComponent<Image>().sprite = ClaimButton_upgrade;
            }
            else
            {
                Claim_button.transform.GetChild(0).GetComponent<Image>().sprite = Foreground_notClaim;
                Claim_button.GetComponent<Image>().sprite = ClaimButton_notupgrade;
            }

            // Children are counted from 1, so the first nowProgress_Star children turn yellow:
            // with 2 stars earned and 5 children, children 1 and 2 are yellow and children 3 to 5
            // grey.
            int i = 1;
            foreach (Transform childObj in Label_star.transform)
            {
                if (i <= nowProgress_Star)
                {
                    childObj.GetComponent<Image>().sprite = Star_yellow;
                }
                else
                {
                    childObj.GetComponent<Image>().sprite = Star_grey;
                }
                i++;
            }

        }
        else
        {
            // Label_base
            Label_base.sprite = Label_base_ultimate;
            //Upgrade button
            Normal_text.SetActive(false);
            // Finished branch: every tier is done, so the claim button and progress text are
            // hidden, the ultimate text shows and every star is yellow.
            Claim_button.SetActive(false);
            Ultimate_text.SetActive(true);
            // star
            foreach (Transform childObj in Label_star.transform)
            {
                childObj.GetComponent<Image>().sprite = Star_yellow;
            }
        }
    }
    /// <summary>
    /// Claim button handler. It acts only while tiers remain and progress has reached the goal, and
    /// it uses the values cached by the last SetLabel rather than a fresh read of the static
    /// record.
    /// </summary>
    public void Upgrade_Button()
    {
        if (nowProgress_Star < maxProgress_Star)
        {
            if (nowProgress >= maxProgress)
            {
                // Claiming the last tier plays the completion effect: with 5 max stars, 4 earned
                // gives CompleteEffect and 2 earned gives ClaimEffect. The effect starts before
                // the claim call.
                if(nowProgress_Star == (maxProgress_Star - 1) )
                {
                    achievementButton_Effect.CompleteEffect();
                }
                else
                {
                    achievementButton_Effect.ClaimEffect();
                }


                // Each button name maps to one fixed key string. An unmatched name still plays the
                // effect but sends no claim.
                if (buttonName == "Achievement_1")
                {
                    gameCalculator.AchievementButton_Claim("achievement_1_tapEnemy", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_2")
                {
                    gameCalculator.AchievementButton_Claim("achievement_2_killEnemy", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_3")
                {
                    gameCalculator.AchievementButton_Claim("achievement_3_killBoss", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_4")
                {
                    gameCalculator.AchievementButton_Claim("achievement_4_openChest", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_5")
                {
                    gameCalculator.AchievementButton_Claim("achievement_5_collectGold", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_6")
                {
                    gameCalculator.AchievementButton_Claim("achievement_6_reachQuest", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_7")
                {
                    gameCalculator.AchievementButton_Claim("achievement_7_reachEagleDPS", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_8")
                {
                    gameCalculator.AchievementButton_Claim("achievement_8_levelUpTeam", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_9")
                {
                    gameCalculator.AchievementButton_Claim("achievement_9_useMeteorDash", Gem_acheivement_pos.transform.position);
                }
                else if (buttonName == "Achievement_10")
                {
                    gameCalculator.AchievementButton_Claim("achievement_10_useMagicStorm", Gem_acheivement_pos.transform.position);
                }



            }
        }
    }
}
