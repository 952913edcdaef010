/*
 * Fills two stat texts each time the object is enabled, one line per value, formatted with
 * ChangeNumberToUnit. One text shows current values, the other shows totals read from
 * Utility_Achievement.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleBattle_StatisticsButtonController_Label : MonoBehaviour
{
    public Text current_text;
    public Text cumulative_text;

    /// <summary>
    /// Each text is built by joining values with newlines, so the order of terms decides which line
    /// shows which value.
    /// </summary>
    private void SetLabel()
    {
        // current
        string tap_damage = ChangeNumberToUnit.ChangeToUnit(StaticStatus_Player.tapDamage);
        string team_damage = ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.teamDamage);
        double miss = 0;
        double click = 0;
        double critical = 0;
        double mana = 0;
        double stamina = 0;
        // Doubles added to a string print in their default format, so these lines show plain
        // numbers without unit formatting.
        string current_label = tap_damage + "\n" + team_damage + "\n" + miss + "\n" + click + "\n" + critical + "\n" + mana + "\n" + stamina;
        current_text.text = current_label;




        // cumulative
        string collectGold_label = ChangeNumberToUnit.ChangeToUnit(Utility_Achievement.achievement_5_collectGold);
        string tap_label = ChangeNumberToUnit.ChangeToUnit(Utility_Achievement.achievement_1_totalTapEnemy);
        string kill_label = ChangeNumberToUnit.ChangeToUnit(Utility_Achievement.achievement_2_killEnemy);
        string boss_label = ChangeNumberToUnit.ChangeToUnit(Utility_Achievement.achievement_3_killBoss);
        string meteor_label = ChangeNumberToUnit.ChangeToUnit(Utility_Achievement.achievement_9_useMeteorDash);
        string storm_label = ChangeNumberToUnit.ChangeToUnit(Utility_Achievement.achievement_10_useMagicStorm);
        string chest_label = ChangeNumberToUnit.ChangeToUnit(Utility_Achievement.achievement_4_openChest);
        double quest = Utility_Achievement.achievement_6_reachQuest;
        string cumulative_label = collectGold_label + "\n" + tap_label + "\n" + kill_label + "\n" + boss_label + "\n" + meteor_label + "\n" + storm_label + "\n" + chest_label + "\n" + quest;
        cumulative_text.text = cumulative_label;
    }

    /// <summary>
    /// Rebuilding on enable shows current figures whenever the panel opens; values do not refresh
    /// while it stays open.
    /// </summary>
    private void OnEnable()
    {
        SetLabel();
    }
}
