/*
 * Formats a double as a short string. It rounds the number to whole digits, keeps one to three
 * leading digits plus two more after a dot, and appends a suffix chosen by the digit count.
 * ChangeToUnit is static, so callers use it without an instance.
 */
using UnityEngine;

public class ChangeNumberToUnit : MonoBehaviour {

	public static string ChangeToUnit(double num)
	{
		string unitText=string.Empty;
		// Custom format "0" rounds to the nearest integer with no group separators, so Length is
		// the digit count used by every branch below.
		string digits=num.ToString("0");
		if(digits.Length>=4)
		{
			// The digit count mod 3 picks how many leading digits go before the dot, and the two
			// after it are cut off, not rounded. For 1234567 there are 7 digits and 7 % 3 == 1,
			// which gives "1.23".
			if(digits.Length %3 ==0)
			{
				unitText = digits.Substring(0, 3) + "." + digits.Substring(3, 2);
			}
			else
			if (digits.Length %3 == 2)
			{
				unitText=digits.Substring(0,2)+"."+digits.Substring (2,2);
			}
			else
			if(digits.Length %3 ==1)
			{
				unitText=digits.Substring(0,1)+"."+digits.Substring(1,2);
			}			
		}
		// Each suffix band spans three digit counts. For example, 7 to 9 digits get M, so 1234567
		// becomes "1.23M". Above 93 digits the whole text is replaced.
		if (digits.Length > 93) {
			unitText = "?????????";
		} else
		if (digits.Length> 90) {
			unitText+="zz";
		} else
		if (digits.Length> 87) {
			unitText += "yy";
		} else
		if (digits.Length> 84) {
			unitText+="xx";
		} else
		if (digits.Length> 81) {
			unitText += "ww";
		} else
		if (digits.Length> 78) {
			unitText += "vv";
		} else
		if (digits.Length> 75) {
			unitText +="uu";
		} else
		if (digits.Length> 72) {
			unitText += "tt";
		} else
		if (digits.Length> 69) {
			unitText += "ss";
		} else
		if (digits.Length> 66) {
			unitText += "rr";
		} else
		if (digits.Length> 63) {
			unitText += "qq";
		} else
		if (digits.Length> 60) {
			unitText += "pp";
		} else
		if (digits.Length> 57) {
			unitText += "oo";
		} else
		if (digits.Length> 54) {
			unitText += "nn";
		} else
		if (digits.Length> 51) {
			unitText += "mm";
		} else
		if (digits.Length> 48) {
			unitText += "ll";
		} else
		if (digits.Length> 45) {
			unitText += "kk";
		} else
		if (digits.Length> 42) {
			unitText += "jj";
		} else
		if (digits.Length> 39) {
			unitText += "ii";
		} else
		if (digits.Length> 36) {
			unitText += "hh";
		} else
		if (digits.Length> 33) {
			unitText += "gg";
		} else
		if (digits.Length> 30) {
			unitText += "ff";
		} else
		if (digits.Length> 27) {
			unitText += "ee";
		} else
		if (digits.Length> 24) {
			unitText += "dd";
		}else
		if (digits.Length> 21) {
			unitText += "cc";
		} else
		if (digits.Length> 18) {
			unitText += "bb";
		} else
		if (digits.Length> 15) {
			unitText += "aa";
		} else
		if (digits.Length> 12) {
			unitText += "T";
		} else
		if (digits.Length> 9) {
			unitText += "B";
		} else
		if (digits.Length> 6) {
			unitText += "M";
		} else
		if (digits.Length> 3) {
			unitText += "K";
		} else
		{
			unitText=digits;		
		}

			return unitText;
		
	}

}
