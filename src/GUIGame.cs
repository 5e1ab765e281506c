using UnityEngine;

public class GUIGame : MonoBehaviour {

    public GUISkin guiSkin; // G: Скин для GUI

	public Rect scoreRect;	// G: Габариты строки очков
	public Rect bestScoreRect;	// G: Габариты строки чемпион
	public Rect buttonRestart;	// G: Габариты кнопки ресатат
	public Rect buttonMenu;	// G: Габаритыкнопки выход в меню
	
	public Rect leaveAComment;
	public Rect googlePlay;
	public Rect skip;
    private bool comment = false;

    private void OnGUI() {

        GUIResize(1024, 600);   // G: Желаемое разрешение для GUI скина
        GUI.skin = guiSkin; // G: Назначение скина для интерфейса
	if (!comment)	{
		GUI.Label(scoreRect, Global.dictionary[13] + ":\n" + Global.Score.ToString()); // Очки
		GUI.Label(bestScoreRect, Global.dictionary[14 ] + ":\n" + Global.BestScore.ToString());	// ЛУчший результат
	
		// Restart reloads the current scene, and LoadedNewLevel also clears the score and every
		// cube.
		if (GUI.Button(buttonRestart, Global.dictionary[15])){   // Кнопка ресктарт
				Global.LoadedNewLevel(Application.loadedLevel);
			}
		if (GUI.Button(buttonMenu, Global.dictionary[16])){ 
				
				// The box is saved before the prompt appears, so choosing either store or skip
				// still keeps the game.
				DataControl.SaveBox(); // Запись коробки
			// The review prompt shows only until the player has gone to the store page once. Skip
			// leaves Global.comment false, so the prompt comes back the next time.
			if (!Global.comment){
				comment = true;
				}
			else 
				Global.LoadedNewLevel(0);	// Кнопка выхода в меню
			}
	}
	else {
		GUI.Label(leaveAComment, Global.dictionary[23]); 
		if (GUI.Button(googlePlay, Global.dictionary[24])){ 
				
				  Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarvoTra.TwoInTheTwelfth");
				// Persisted so the prompt stays hidden after a restart. Global.comment is set as
				// well because Load runs only from the menu.
				PlayerPrefs.SetInt("comment", 1);
				Global.comment = true;
				Global.LoadedNewLevel(0);
		}

		if (GUI.Button(skip, Global.dictionary[25])){ 
				
				
				Global.LoadedNewLevel(0);
		}			
			
		}
    }
	
    /// <summary>
    /// Scales a layout drawn for 1024x600 to the real screen. The x and y scales differ, so the
    /// aspect ratio is not kept.
    /// </summary>
    private void GUIResize(int w, int h) {  // G: Изменяет матрицу отрисовки GUI в зависимости от соотношения сторон
        Vector2 ratio = new Vector2(((float) Screen.width) / w, ((float) Screen.height) / h);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1));
    }
}
