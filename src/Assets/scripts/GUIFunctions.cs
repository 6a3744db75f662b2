/*
 * Builds shared GUI styles and the money text used in buying and selling views. initialTheStyles
 * stores styles made by StylesAndResponsives.makeMyStyle on GameData.current. The price helpers
 * combine MP and WP amounts with PlayerManager's reductions or bonuses into rich text in the
 * current GameData.language. Their smaller note text is sized from
 * StylesAndResponsives.currentFontSize at call time.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GUIFunctions : MonoBehaviour {
	
	/// <summary>
	/// Kept in one place so every style below that uses red, green or blue shares the same value.
	/// </summary>
	private static Color colorRed = Color.red;
	private static Color colorGreen = Color.green;
	private static Color colorBlue = Color.blue;

	/// <summary>
	/// Each line passes the existing style object to makeMyStyle with a color, a number and an
	/// alignment, then stores the result back on GameData.current, so GameData.current must exist
	/// before this runs.
	/// </summary>
	public static void initialTheStyles(){
		GameData.current.style = StylesAndResponsives.makeMyStyle(GameData.current.style, Color.white, 1f, TextAnchor.MiddleCenter);
		GameData.current.styleLink = StylesAndResponsives.makeMyStyle(GameData.current.styleLink, colorBlue, 1f, TextAnchor.MiddleLeft);
		GameData.current.styleVersion = StylesAndResponsives.makeMyStyle(GameData.current.styleVersion, Color.white, 1.6f, TextAnchor.MiddleLeft);
		GameData.current.styleHeadline = StylesAndResponsives.makeMyStyle(GameData.current.styleHeadline, Color.white, 1.5f, TextAnchor.MiddleCenter);
		GameData.current.styleDiscount = StylesAndResponsives.makeMyStyle(GameData.current.styleDiscount, colorGreen, 0.9f, TextAnchor.MiddleCenter);
		GameData.current.styleNoDiscount = StylesAndResponsives.makeMyStyle(GameData.current.styleNoDiscount, Color.white, 0.9f, TextAnchor.MiddleCenter);
		GameData.current.styleSellingScreen = StylesAndResponsives.makeMyStyle(GameData.current.styleSellingScreen, colorGreen, 1f, TextAnchor.MiddleCenter);
		GameData.current.stylePurchase = StylesAndResponsives.makeMyStyle(GameData.current.stylePurchase, colorGreen, 1f, TextAnchor.MiddleCenter);
		GameData.current.styleInventoryCounter = StylesAndResponsives.makeMyStyle(GameData.current.styleInventoryCounter, colorRed, 2f, TextAnchor.MiddleCenter);
		GameData.current.styleInventoryCounterGood = StylesAndResponsives.makeMyStyle(GameData.current.styleInventoryCounter, colorGreen, 2f, TextAnchor.MiddleCenter);
		GameData.current.styleRed = StylesAndResponsives.makeMyStyle (GameData.current.styleRed, colorRed, 1f, TextAnchor.MiddleLeft);
		GameData.current.styleGreen = StylesAndResponsives.makeMyStyle (GameData.current.styleGreen, colorGreen, 1f, TextAnchor.MiddleLeft);
		GameData.current.styleTimer = StylesAndResponsives.makeMyStyle (GameData.current.styleTimer, Color.white, 0.8f, TextAnchor.MiddleLeft);
		GameData.current.styleRedCenter = StylesAndResponsives.makeMyStyle (GameData.current.styleRedCenter, colorRed, 1f, TextAnchor.MiddleCenter);
		GameData.current.styleRedSmallCenter = StylesAndResponsives.makeMyStyle (GameData.current.styleRedSmallCenter, colorRed, 0.8f, TextAnchor.MiddleCenter);
		GameData.current.styleGreenCenter = StylesAndResponsives.makeMyStyle (GameData.current.styleGreenCenter, colorGreen, 1f, TextAnchor.MiddleCenter);
		GameData.current.styleWhiteLeft = StylesAndResponsives.makeMyStyle (GameData.current.styleWhiteLeft, Color.white, 1f, TextAnchor.MiddleLeft);
		GameData.current.styleWhiteLeftSmall = StylesAndResponsives.makeMyStyle (GameData.current.styleWhiteLeftSmall, Color.white, 0.8f, TextAnchor.MiddleLeft);
	}
	
	/// <summary>
	/// The URL is built from Application.identifier, so it follows whatever package id this build
	/// has.
	/// </summary>
	public static void OnRateButtonClick()
	{
		Application.OpenURL("market://details?id="+Application.identifier);

	}

	/// <summary>
	/// Returns a new list ordered by object name; OrderBy keeps objects with equal names in their
	/// original relative order, and the passed list keeps its old order.
	/// </summary>
	public static List<GameObject> sortAGameObjectList(List<GameObject> objectList){
		List<GameObject> newObjectList = objectList.OrderBy(tile => tile.name).ToList();
		return newObjectList;
	}

	/// <summary>
	/// Each currency is priced as its amount minus PlayerManager.GetPlayerEkRabatt for that amount.
	/// Example: mp 10 with a reduction of 1 and wp 0 gives "9.00MP" followed by a smaller colored
	/// "(-1.0 Buying)".
	/// </summary>
	public static string makeShorterMoneyStringShop(float mp, float wp){
		float wpRabatt = wp - PlayerManager.GetPlayerEkRabatt (wp);
		float mpRabatt = mp - PlayerManager.GetPlayerEkRabatt (mp);
		string makeShorter = string.Empty;
		string stringTextMp = string.Empty;
		string totalReducedText = string.Empty;;
		// There is no default branch, so a language other than EN or DE gets the note without a
		// word after the number.
		switch (GameData.language) {
		case Language.EN:
			totalReducedText = " Buying";
			break;
		case Language.DE:
			totalReducedText = " Einkauf";
			break;
		}

		// A currency appears only when its reduced price is above zero; zero or below drops it,
		// note included.
		if (mpRabatt > 0) {
			// Note size is the current font size divided by 1.5, e.g. 30 becomes 20.
			stringTextMp = mpRabatt.ToString("0.00") + "MP <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">(-" + PlayerManager.GetPlayerEkRabatt(mp).ToString("0.0") + totalReducedText + ")</size></color>";
		}
		
		string stringTextWpFinal = string.Empty;
		if (wpRabatt > 0) {
			stringTextWpFinal = wpRabatt.ToString("0.00") + "WP" + " <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">" + "(-" + PlayerManager.GetPlayerEkRabatt(wp).ToString("0.0") + totalReducedText + ")</size></color>";
		}
		
		// " + " is added only when both currencies have text, so a one-currency price has no stray
		// plus.
		if (stringTextWpFinal.Length > 0 && stringTextMp.Length > 0) {
			makeShorter = stringTextMp + " + " + stringTextWpFinal;
		} else {
			makeShorter = stringTextMp + stringTextWpFinal;
		}
		
		if (makeShorter.Length == 0) {
			switch (GameData.language) {
			default:
				makeShorter = "free";
				break;
			case Language.DE:
				makeShorter = "kostenlos";
				break;
			}
		}
		return makeShorter;
	}



	/// <summary>
	/// Selling counterpart: each amount is raised by PlayerManager.GetPlayerVkRabatt and the note
	/// shows a plus. Example: wp 20 with a bonus of 2 gives "22.00WP" and "(+2.0 Selling)"; if
	/// neither part is above zero the text is "- WP/MP" in every language.
	/// </summary>
	public static string makeShorterMoneyStringSelling(float mp, float wp){
		float wpRabatt = wp + PlayerManager.GetPlayerVkRabatt (wp);
		float mpRabatt = mp + PlayerManager.GetPlayerVkRabatt (mp);
		string makeShorter = string.Empty;
		string stringTextMp = string.Empty;
		string totalReducedText = string.Empty;
		switch (GameData.language) {
		case Language.EN:
			totalReducedText = " Selling";
			break;
		case Language.DE:
			totalReducedText = " Verkauf";
			break;
		}

		if (mpRabatt > 0) {
			stringTextMp = mpRabatt.ToString("0.00") + "MP <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">(+" + PlayerManager.GetPlayerVkRabatt(mp).ToString("0.0") + totalReducedText + ")</size></color>";
		}
		
		string stringTextWpFinal = string.Empty;
		if (wpRabatt > 0) {
			stringTextWpFinal = wpRabatt.ToString("0.00") + "WP" + " <color=#ffa500ff><size=" + (StylesAndResponsives.currentFontSize/1.5f).ToString() + ">" + "(+" + PlayerManager.GetPlayerVkRabatt(wp).ToString("0.0") + totalReducedText + ")</size></color>";
		}
		
		if (stringTextWpFinal.Length > 0 && stringTextMp.Length > 0) {
			makeShorter = stringTextMp + " + " + stringTextWpFinal;
		} else {
			makeShorter = stringTextMp + stringTextWpFinal;
		}
		
		if (makeShorter.Length == 0) {
			makeShorter = "- WP/MP";
		}
		return makeShorter;
	}

	/// <summary>
	/// Amounts above 9999.99 are divided by 1000 until no more than 9999, adding one "k" per
	/// division. Example: 1234567 prints "1234.57k", 25000000 prints "25.00kk", and 9999.5 stays
	/// "9999.50".
	/// </summary>
	public static string makeMoneyString(float number) {
		string returnString;
		if (number > 9999.99f) {
			string cutTheNumber = string.Empty;
			float absolut = Mathf.Abs (number);
			float cutNumber = absolut;
			
			while(cutNumber > 9999f){
				cutNumber = cutNumber/1000f;
				cutTheNumber += "k";
			}
			returnString = (cutNumber + (number - absolut)).ToString("0.00") + cutTheNumber;
		} else {
			returnString = number.ToString("0.00");
		}
		return returnString;
	}
}
