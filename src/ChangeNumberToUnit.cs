using UnityEngine;

public class ChangeNumberToUnit : MonoBehaviour {

	/// <summary>
	/// Rounds to a whole number, then keeps the leading digits and two decimals, truncated and not
	/// rounded. A suffix is added for each group of three digits. For example, 1234567 becomes
	/// "1.23M" and 123456 becomes "123.45K".
	/// </summary>
	public static string ChangeToUnit(double num)
	{
		string b=string.Empty;
		string a=num.ToString("0");
		if(a.Length>=4)
		{
			// The length mod 3 gives the number of digits before the point: 3, then 2, then 1.
			if(a.Length %3 ==0)
			{
				b = a.Substring(0, 3) + "." + a.Substring(3, 2);
			}
			else
			if (a.Length %3 == 2)
			{
				b=a.Substring(0,2)+"."+a.Substring (2,2);
			}
			else
			if(a.Length %3 ==1)
			{
				b=a.Substring(0,1)+"."+a.Substring(1,2);
			}			
		}
		// Past 93 digits there is no suffix left, so a fixed placeholder replaces the whole
		// result.
		if (a.Length > 93) {
			b = "?????????";
		} else
		if (a.Length> 90) {
			b+="zz";
		} else
		if (a.Length> 87) {
			b += "yy";
		} else
		if (a.Length> 84) {
			b+="xx";
		} else
		if (a.Length> 81) {
			b += "ww";
		} else
		if (a.Length> 78) {
			b += "vv";
		} else
		if (a.Length> 75) {
			b +="uu";
		} else
		if (a.Length> 72) {
			b += "tt";
		} else
		if (a.Length> 69) {
			b += "ss";
		} else
		if (a.Length> 66) {
			b += "rr";
		} else
		if (a.Length> 63) {
			b += "qq";
		} else
		if (a.Length> 60) {
			b += "pp";
		} else
		if (a.Length> 57) {
			b += "oo";
		} else
		if (a.Length> 54) {
			b += "nn";
		} else
		if (a.Length> 51) {
			b += "mm";
		} else
		if (a.Length> 48) {
			b += "ll";
		} else
		if (a.Length> 45) {
			b += "kk";
		} else
		if (a.Length> 42) {
			b += "jj";
		} else
		if (a.Length> 39) {
			b += "ii";
		} else
		if (a.Length> 36) {
			b += "hh";
		} else
		if (a.Length> 33) {
			b += "gg";
		} else
		if (a.Length> 30) {
			b += "ff";
		} else
		if (a.Length> 27) {
			b += "ee";
		} else
		if (a.Length> 24) {
			b += "dd";
		}else
		if (a.Length> 21) {
			b += "cc";
		} else
		if (a.Length> 18) {
			b += "bb";
		} else
		if (a.Length> 15) {
			b += "aa";
		} else
		if (a.Length> 12) {
			b += "T";
		} else
		if (a.Length> 9) {
			b += "B";
		} else
		if (a.Length> 6) {
			b += "M";
		} else
		if (a.Length> 3) {
			b += "K";
		} else
		{
			// Values under 1000 are shown as the rounded integer with no suffix.
			b=a;		
		}

			return b;
		
	}

}
