using UnityEngine;

    public class Sound : MonoBehaviour {// G: Простейший класс, который проигрывает переданные ему аудиофайлы

        public void Play(AudioClip clip) {
			// When muted the clip is not even assigned.
			if (!Global.sound)
				return;
            audio.clip = clip;  // G: Назначение трека для проигрывания
            audio.Play();   // G: Проигрывание назначенного трека
        }
    }
