/*
 * Saves and restores game data through PlayerPrefs. Load fills Global's sound, language, best
 * score, ban and comment flags. SaveBox writes the score and then all 4x4x4 cube values as
 * space-separated encoded numbers, and LoadBox reads them back in the same order. CodingInt turns
 * each decimal digit into a symbol and DecodeInt reverses it, so CodingInt(12) gives "$*" and
 * DecodeInt("$*") gives 12.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

    public class DataControl : MonoBehaviour {
		public DataControl(){
		}
		
		public static void Load(){
			if (PlayerPrefs.GetInt("sound", 1) == 0)
					Global.sound = false;
			else
					Global.sound = true;	
			
			Global.SetLanguage(PlayerPrefs.GetString("language", "english"));
			
			Global.BestScore = DecodeInt(PlayerPrefs.GetString("b", CodingInt(0)));
			// An odd best score sets Global.ban, and GUIMenu.Start then opens only the blocked
			// window.
			if (Global.BestScore%2!=0) // Если заблокированы, то остается только выйти из игры, выйти из меню и начать новую коробку нельзя. В меню показывается, что вы заблокированы на первом же окне. Разблокировать можно только через удалении игры.
				Global.ban = true;

			
			if (PlayerPrefs.GetInt("comment", 0) == 0)
				Global.comment = false;
			else
				Global.comment = true;
				
			
			
	}
	
		public static void SaveBox(){
			string str = string.Empty;
			str = str + CodingInt(Global.Score) +" ";// Запись очков
			
			// The a, b, v nesting order must match LoadBox, because values are stored by position
			// only.
			for (int a=0; a<4; a++)
				for (int b=0; b<4; b++)
					for (int v=0; v<4; v++)
						str = str + CodingInt(Box.getCube(a, b, v)) +" ";	// ЗАпись коробки
			PlayerPrefs.SetString("box", str);
		}
		
		public static void LoadBox(){
			// The default string decodes to a zero score and zero cubes when nothing has been
			// saved yet.
			string str = PlayerPrefs.GetString("box", "^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ");
			
			
			// Each field is read up to the next space, then cut off together with that space.
			Global.Score = DecodeInt(str.Substring(0, str.IndexOf(" ")));
				str = str.Remove(0, str.IndexOf(" ")+1);
			
            for (int a=0; a<4; a++)
				for (int b=0; b<4; b++)
						for (int v=0; v<4; v++){
							Box.setCube(DecodeInt(str.Substring(0, str.IndexOf(" "))), a, b, v);
							str = str.Remove(0, str.IndexOf(" ")+1);
						}
				
		}
		

		
	public static string CodingInt(int v){
		string tmp = string.Empty;
		
		for (int i=0; i<v.ToString().Length; i++)
		{
			if (v.ToString()[i]=='0'){tmp+="^";}
			else if (v.ToString()[i]=='1'){tmp+="$";}
			else if (v.ToString()[i]=='2'){tmp+="*";}
			else if (v.ToString()[i]=='3'){tmp+="%";}			
			else if (v.ToString()[i]=='4'){tmp+="#";}			
			else if (v.ToString()[i]=='5'){tmp+="+";}			
			else if (v.ToString()[i]=='6'){tmp+=")";}			
			else if (v.ToString()[i]=='7'){tmp+=",";}			
			else if (v.ToString()[i]=='8'){tmp+="&";}			
			else if (v.ToString()[i]=='9'){tmp+="?";}		
		}
				return tmp;
		}
		
	public static int DecodeInt(string s){
		string tmp = string.Empty;
		for (int i=0; i<s.Length; i++)
		{
			if (s[i]=='^'){tmp+="0";}
			else if (s[i]=='$'){tmp+="1";}
			else if (s[i]=='*'){tmp+="2";}
			else if (s[i]=='%'){tmp+="3";}			
			else if (s[i]=='#'){tmp+="4";}			
			else if (s[i]=='+'){tmp+="5";}			
			else if (s[i]==')'){tmp+="6";}			
			else if (s[i]==','){tmp+="7";}			
			else if (s[i]=='&'){tmp+="8";}			
			else if (s[i]=='?'){tmp+="9";}		
		}
		// Characters outside the map are skipped, and if none match, tmp stays empty and
		// Convert.ToInt32 throws FormatException.
		return Convert.ToInt32(tmp);
		}
}
