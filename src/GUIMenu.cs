using UnityEngine;

    public class GUIMenu : MonoBehaviour {       
		
        public GUISkin guiSkin; // G: Скин для GUI
        public AudioClip clicSound; // G: Звуковой файл
		
		
		private Sound s;

		
		public Rect newGame;
		public Rect leaderboard;
		public Rect settings;
		public Rect quit;
		
		public Rect sound;
		public Rect language;
		public Rect settingBack;
		
		public Rect russian;
		public Rect english;
		
		public Rect youAreSure;
		public Rect yes;
		public Rect no;
		
		public Rect sectionInDevelopment;
    public Rect devBack;

		public Rect youAreBlocked;
		
    enum StatusMenu { main, setting, language, quit, baned }
    private StatusMenu status = StatusMenu.main;
    private void Start() {
        DataControl.Load(); // Загрузка данных
      	// A banned save shows only the blocked window. That window has no path back to the main
      	// menu.
      	if (Global.ban){	 
		status = StatusMenu.baned;
	}
	

	// Must run before any click, because every button plays through s.
	s = gameObject.GetComponent<Sound>();
    }

    private void OnGUI() {

        GUIResize(1024, 600);   // G: Желаемое разрешение для GUI скина
        GUI.skin = guiSkin; // G: Назначение скина для интерфейса
        switch (status) {  // G: Выбор отрисовываемого окна
			
            case StatusMenu.main:  
			main();				
				break;
            case StatusMenu.setting:
            	setting(); // G: Окно настроек
                break;
			case StatusMenu.language:
            	lang();	// G: окно смены языка
                break;
			case StatusMenu.quit:
				exitGame();	// G: Окно подтверждения выхода
                break;
			case StatusMenu.baned:
				ban();	// G: Окно сообщения в блоке
                break;
        }
    }

//################################ГЛАВНОЕ ОКНО##################################
	private void main(){
	if (GUI.Button(newGame, Global.dictionary[0])) {   // Кнопка новая игра
                    // The saved box is restored before scene 1 loads, so the game continues from
                    // the last save.
                    DataControl.LoadBox();
				Application.LoadLevel(1);
				
				s.Play(clicSound);
        }

        if (GUI.Button(leaderboard, Global.dictionary[1])) {   // Кнопка показать таблицу рекордов
		Social.ShowLeaderboardUI();
			s.Play(clicSound);
		}

        if (GUI.Button(settings, Global.dictionary[2])) {   // Кнопка открыть настройки
            status = StatusMenu.setting;
			s.Play(clicSound);
			
		}
			
		
        if (GUI.Button(quit, Global.dictionary[3])) {   // Кнопка показать окно подтверждения выхода
            status = StatusMenu.quit;
			s.Play(clicSound);
		}

	}
//###########################ОКНО НАСТРЕЕК#######################################
	private void setting(){
		// The label shows the action to take, not the current state. The index used for each state
		// and the text in each dictionary must stay in agreement.
		if (Global.sound){
			if (GUI.Button(sound, Global.dictionary[4])) {   // Кнопка выключения или включения звука. В зависимости не состоянияи звука
            Global.sound = false;
			PlayerPrefs.SetInt("sound", 0);
			s.Play(clicSound);
		}
		}
		else
		{
			if (GUI.Button(sound, Global.dictionary[5])) {   // Кнопка выключения или включения звука. В зависимости не состоянияи звука
            Global.sound = true;
			PlayerPrefs.SetInt("sound", 1);
			s.Play(clicSound);
		}
		}
		
		if (GUI.Button(language, Global.dictionary[6])) {   // Кнопка смены языка
            status = StatusMenu.language;
			s.Play(clicSound);
		}
		
		 if (GUI.Button(settingBack, Global.dictionary[7])) {   // Кнопка возвращения в главное меню
            status = StatusMenu.main;
			s.Play(clicSound);
		}
	}
	
	
//###########################ВЫБОР ЯЗЫКА#######################################
	private void lang(){
		if (GUI.Button(russian, Global.dictionary[8])) {   // Кнопка русского языка
            Global.SetLanguage("russian");
			// Written as the same string SetLanguage accepts, because Load passes the stored value
			// straight back into it.
			PlayerPrefs.SetString("language", "russian");
			status = StatusMenu.setting;
			s.Play(clicSound);
		}
		
		if (GUI.Button(english, Global.dictionary[9])) {   // Кнопка английского языка
            Global.SetLanguage("english");
			PlayerPrefs.SetString("language", "english");
			status = StatusMenu.setting;
			s.Play(clicSound);
		}
		
	}
	
	
	private void exitGame(){
		
		GUI.Label(youAreSure, Global.dictionary[10]);  // Ярлык у вы хотите уйти?
        if (GUI.Button(yes, Global.dictionary[11])) {   // Кнопка да
            s.Play(clicSound);			
			Application.Quit();			
		}
		
        if (GUI.Button(no, Global.dictionary[12])) {   // Кнопка нет
			status = StatusMenu.main;
			s.Play(clicSound);			
		}
	}
	//###########################ОКНО ЕСЛИ ЗАБЛОКИРОВАН#######################################
	private void ban(){
	GUI.Label(youAreBlocked, Global.dictionary[22]);  	// Ярлык У вас нет доступа. 

        // Reuses the yes button position with the exit text.
        if (GUI.Button(yes, Global.dictionary[3])) {   // Кнопка выхода из игры
			Application.Quit();
	}
		
}

        private void GUIResize(int w, int h) 
        {
        Vector2 ratio = new Vector2(((float) Screen.width) / w, ((float) Screen.height) / h);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
	}
    }
