using UnityEngine;

    public class Swipe : MonoBehaviour {                // Cледит за нажатиями/свайпами

		public Texture tex;
		
        private float timer;                            //  Таймер 
		private Vector2 delta;							// Вспомогательная переменная для отслеживания свайпов
        public float offSet = 2f;                       //  Скорость переключения между сторонами в Update
		public float minMovement = 50f;					// Минимальное значение для отслеживания свайпа (чтобы небыло реагирования при прокручивании экрана на параметры и т.д.)
        public Rect rectSeletSide = new Rect(0, 0, 100, 600);                       // Панель для управления

        private void Update() {
                    
			// The countdown runs both here and in SideUpdate, so a frame that reaches SideUpdate
			// loses twice the tick.
			timer -= Time.deltaTime;    // Чтобы в update не прокручивать стороны дальше при зажатой кнопке 
                                        
			if (timer > 0)   // Timer это тот самый offset. Тоесть если фпс в игре будет превышать 50 за секунду, то стороны будут крутиться очень быстро и при большом фпса кубик будет вращаться во все стороны
                return;
			
			
			// Решил добавить управление WASD на всякий случай (вдруг кто-то играет и у них планшет слишком большой для моего роутера)
			
				if (Input.GetKeyDown(KeyCode.S))                                    // Если клавиша "S"
				    SideUpdate(4);                                                  //  Переключить по нижней грани
				if (Input.GetKeyDown(KeyCode.W))                                    // Если клавиша "W"
				    SideUpdate(3);                                                  //  Переключить по верхней грани
				if (Input.GetKeyDown(KeyCode.A))                                    // Если клавиша "A"
				    SideUpdate(2);                                                  //  Переключить по левой грани
				if (Input.GetKeyDown(KeyCode.D))                                    // Если клавиша "D"
				    SideUpdate(1);                                                  //  Переключить по правой грани
		 
		 
			
		 // Вызываем сторону для переключение равную функции Swipe().
		 // 1- правая сторона, 2- левая сторона, 3- верхняя сторона, 4- нижняя сторона, все остальное - not do nothing.
		 // В эту функцию передается прямоугольник экранных кординат. Если свайп проходит через прямоугольник. то в качестве направления буде трендиться 1, 2, 3, 4.
		 // Это сторона, по которой был сделан свайп.
			 SideUpdate(SwipeUpdate(new Rect(rectSeletSide.x*Screen.width/1024, rectSeletSide.y*Screen.height/600, rectSeletSide.width*Screen.width/1024, rectSeletSide.height*Screen.height/600)));
    }
	

	private void OnGUI() {
    }
	
	/// <summary>
	/// Values outside 1 to 4, such as -1 for no swipe, change nothing and do not reset the timer.
	/// </summary>
	private void SideUpdate(int dir) { // Функция обрабатывает входящий сигнал о повороте в стороны. 1-  вправо, 2- влево, 3- вверх, 4- вниз, возможны еще варианты, но они в функции обрабатываются и  не прослушиваются
            
			timer -= Time.deltaTime;    // Чтобы в update не прокручивать стороны дальше при зажатой кнопке 
                                        
			if (timer > 0)   // Timer это тот самый offset. Тоесть если фпс в игре будет превышать 50 за секунду, то стороны будут крутиться очень быстро и при большом фпса кубик будет вращаться во все стороны
                return;
			if (dir==4) {                                       // Если вниз
                        if (Global.sideCube == Global.Cube.front)       // И отрисовывалась сторона перед
                            Global.sideCube = Global.Cube.down;         //  То нижняя
                        else if (Global.sideCube == Global.Cube.back)   // Если отрисовывалась сторона задняя
                            Global.sideCube = Global.Cube.down;         //  То нижняя
                        else if (Global.sideCube == Global.Cube.up)     // Если отрисовывалась сторона верхняя
                            Global.sideCube = Global.Cube.front;        //  То сторона перед
                        else if (Global.sideCube == Global.Cube.down)   // Если отрисовывалась сторона нижняя
                            Global.sideCube = Global.Cube.back;         //  То сторона задняя
                        else if (Global.sideCube == Global.Cube.left)   // Если отрисовывалась сторона левая
                            Global.sideCube = Global.Cube.down;         //  То нижняя
                        else if (Global.sideCube == Global.Cube.right)  // Если отрисовывалась сторона правая
                            Global.sideCube = Global.Cube.down;         //  То нижняя
                		// Resetting to offSet seconds blocks further turns until the countdown
                		// runs out, so a held key or a long swipe turns the view only once.
                		timer = offSet; }
                    if (dir==3) {                                       // Если вверх
                        if (Global.sideCube == Global.Cube.front)       // И отрисовывалась сторона перед
                            Global.sideCube = Global.Cube.up;           //  То верхняя
                        else if (Global.sideCube == Global.Cube.back)   // Если отрисовывалась сторона задняя
                            Global.sideCube = Global.Cube.up;           //  То верхняя
                        else if (Global.sideCube == Global.Cube.up)     // Если отрисовывалась сторона верхняя
                            Global.sideCube = Global.Cube.back;         //  То сторона задняя
                        else if (Global.sideCube == Global.Cube.down)   // Если отрисовывалась сторона нижняя
                            Global.sideCube = Global.Cube.front;        //  То сторона перед
                        else if (Global.sideCube == Global.Cube.left)   // Если отрисовывалась сторона левая
                            Global.sideCube = Global.Cube.up;           //  То верхняя
                        else if (Global.sideCube == Global.Cube.right)  // Если отрисовывалась сторона правая
                            Global.sideCube = Global.Cube.up;           //  То верхняя		
                	timer = offSet; }
                    if (dir==2) {                                       // Если влево
                        if (Global.sideCube == Global.Cube.front)       // И отрисовывалась сторона перед
                            Global.sideCube = Global.Cube.left;         //  То левая сторона
                        else if (Global.sideCube == Global.Cube.back)   // Если отрисовывалась сторона задняя
                            Global.sideCube = Global.Cube.right;        //  То ДРУГАЯ! сторона (чтобы не был мирроред)
                        else if (Global.sideCube == Global.Cube.up)     // Если отрисовывалась сторона верхняя
                            Global.sideCube = Global.Cube.left;         //  То левая сторона
                        else if (Global.sideCube == Global.Cube.left)   // Если отрисовывалась сторона левая
                            Global.sideCube = Global.Cube.back;         //  То сторона задняя
                        else if (Global.sideCube == Global.Cube.down)   // Если отрисовывалась сторона нижняя
                            Global.sideCube = Global.Cube.left;         //  То левая сторона
                        else if (Global.sideCube == Global.Cube.right)  // Если отрисовывалась сторона правая
                            Global.sideCube = Global.Cube.front;        //  То перед
                		timer = offSet; }
                    if (dir==1) {                                       // Если вправо
                        if (Global.sideCube == Global.Cube.front)       // И отрисовывалась сторона перед
                            Global.sideCube = Global.Cube.right;        //  То правая сторона
                        else if (Global.sideCube == Global.Cube.back)   // Если отрисовывалась сторона задняя
                            Global.sideCube = Global.Cube.left;        //  То ДРУГАЯ! сторона (чтобы не был мирроред)
                        else if (Global.sideCube == Global.Cube.up)     // Если отрисовывалась сторона верхняя
                            Global.sideCube = Global.Cube.right;        //  То правая сторона
                        else if (Global.sideCube == Global.Cube.right)  // Если отрисовывалась сторона правая
                            Global.sideCube = Global.Cube.back;         //  То сторона задняя
                        else if (Global.sideCube == Global.Cube.down)   // Если отрисовывалась сторона нижняя
                            Global.sideCube = Global.Cube.right;        //  То правая сторона
                        else if (Global.sideCube == Global.Cube.left)   // Если отрисовывалась сторона левая
                            Global.sideCube = Global.Cube.front;        //  То перед
                		timer = offSet; }
	}

	/// <summary>
	/// Returns -1 when nothing qualifies. Finger movement builds up in delta across frames until it
	/// passes minMovement.
	/// </summary>
	private int SwipeUpdate(Rect rect) { // Возвращает 1, 2, 3 или 4 в зависимости от направления свайпа, иначе -1
		int dir = -1;
		if (Input.touches.Length > 0) {
            // Touch y runs from the bottom of the screen, while Rect and GUI y run from the top,
            // so y is flipped here.
            Vector2 touchPos = new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y);
            // Свайп влево/вправо
			
			
			delta += Input.touches[0].deltaPosition;
			
            if (rect.Contains(touchPos)) {
                if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y)) {
                    // A finger moving right gives dir 2, which SideUpdate turns left. The view
                    // moves opposite to the finger.
                    if (delta.x > minMovement) {
                        dir = 2;
						delta = new Vector2(0,0);
					}
                    if (delta.x < -minMovement){ 
                        dir = 1;	
						delta = new Vector2(0,0);
						}
                    }
           // Свайп вверх/вниз
                else {	if (delta.y > minMovement){
                        dir = 4;
						delta = new Vector2(0,0);
					}
                    if (delta.y < -minMovement) {
                        dir = 3;
						delta = new Vector2(0,0);
					}
                    }
                }
        		}
		else 
			delta = new Vector2(0, 0);
		return dir;
	}
        }
