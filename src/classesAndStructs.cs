/*
 * Holds two integer portrait values and a button string for one cutscene.
 */
using UnityEngine;


struct cutsceneStruct{
		public int portraitLeft, portraitRight;
		public string goButton;
}
