/*
 * Static 4×4×4 grid of cube values shared by all callers, read and written by a, b, v, each 0 to
 * 3.
 */
using UnityEngine;

    public class Box : MonoBehaviour {
	
		private static int[,,] cubes = new int[4, 4, 4]; // Значения кубиков коробки, 0 - пустая клетка
		
		public static int getCube(int a, int b, int v) {
			return cubes[a, b, v];
		}
		
		public static void setCube(int value, int a, int b, int v) {
			cubes[a, b, v] = value;
		}
    }
