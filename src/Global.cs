using UnityEngine;

    public class Global : MonoBehaviour {
	
	public static string[] dictionary;
	

	
	    public enum Cube { up, down, left, right, front, back } // Текущая отрисовываемая сторона коробки
        public static Cube sideCube = Cube.front;               //  Сторона для отрисовки 
        private static double score = 0; // G: Количество очков
		
		private static double bestScore = 0;
		
		public static bool sound = true;
		
		/// <summary>
		/// The two arrays must keep the same length and order, because the GUI reads them by index.
		/// </summary>
		private static string[] russian = {
			"ИГРАТЬ", "РЕКОРДЫ", "ПАРАМЕТРЫ", "ВЫХОД", "ВЫКЛЮЧИТЬ ЗВУК", "ВКЛЮЧИТЬ ЗВУК", "ЯЗЫК", "НАЗАД", "РУССКИЙ", "АНГЛИЙСКИЙ", "ВЫ УВЕРЕНЫ, ЧТО ХОТИТЕ ВЫЙТИ?", "ДА!", "НЕТ", "ОЧКИ", "ЛУЧШИЙ", "РЕСТАРТ", "ВЫХОД В МЕНЮ", "НАЖМИТЕ ЧТОБЫ ПРОДОЛЖИТЬ", "РАЗДЕЛ В РАЗРАБОТКЕ", "КОНСОЛЬ", "ВВОД", "НЕИЗВЕСТНАЯ КОМАНДА!", "ВЫ ЗАБЛОКИРОВАНЫ!", "ОСТАВЬТЕ ПОЖАЛУЙСТА ОТЗЫВ О НАШЕЙ ИГРЕ! НАМ ВАЖНО ВАШЕ МНЕНИЕ", "ПЕРЕХОД НА СТРАНИЦУ GOOGLE PLAY", "ПРОПУСТИТЬ"
			};
		
		private static string[] english = {
			"PLAY", "RECORDS", "SETTINGS", "EXIT", "TURN OFF SOUND", "ENABLE SOUND", "LANGUAGE", "BACK", "RUSSIAN", "ENGLISH", "ARE YOU SURE, YOU WANT TO QUIT?", "YES!", "NO", "SCORE", "BEST", "RESTART", "EXIT TO MENU", "TAP TO CONTIUE", "SECTION IN DEVELOPMENT", "CONSOLE", "ENTER", "UNKNOWN COMMAND!", "YOU ARE BLOCKED!", "PLEASE LEAVE A COMMENT ABOUT OUR GAME! YOUR OPINION COUNTS", "TRANSITION IN GOOGLE PLAY", "SKIP"
			};
		
		// Блокировка (только для поиска серьезных лекеров)
		public static bool ban = false;
	
		public static bool comment = false;
		
		
        public static int Score {
            // The cast binds before the division, so this is (int)score divided by 8 in integer
            // arithmetic. A value stored as 5 reads back as 5.
            get {	// Очки это дабл. Для бинарной "коробки" очков столько не надо, поэтому нужно схлапатьдо инта
                return (int)score/8;
            }
            // bestScore is written only when the score beats it, so the stored "b" only ever goes
            // up. An odd value written here would ban the player on the next load.
            set {												
                score = value*8d;
                if (score > bestScore) {
                    bestScore = score;
					PlayerPrefs.SetString("b", DataControl.CodingInt(value));		
				}
            }
        }
		
		
		// Свойство для того чтобы названия классов совпадали Global.Score==Global.BestScore (хотя в best записывается score всегда/8). Ну тоесть так немного быстрее.
		public static int BestScore {
            get {	// Очки это дабл. Для бинарной "коробки" очков столько не надо, поэтому нужно схлапатьдо инта
               return (int)bestScore/8;
            }
            set {
				
                bestScore = value*8d;					
            }
        }

    

		/// <summary>
		/// The scene loads at the end of the frame, so clearing the box after the call still takes
		/// effect before the new scene starts. The best score is kept.
		/// </summary>
		public static void LoadedNewLevel(int numLVL) {
			
			Global.sideCube = Global.Cube.front;
			Global.score = 0;
			Application.LoadLevel(numLVL);

			for (int a=0; a<4; a++)
				for (int b=0; b<4; b++)
						for (int v=0; v<4; v++){
							Box.setCube(0, a, b, v);
							}
		}
		
		/// <summary>
		/// Any other string leaves dictionary unchanged. It stays null if no valid language has
		/// been set yet, and the GUI then throws.
		/// </summary>
		public static void SetLanguage(string lang){
			if (lang=="russian")
				dictionary=russian;
			else if (lang=="english")
				dictionary=english;
		}
    }
