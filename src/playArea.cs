/*
 * Holds the play field in world x/z, with rect.y and height along z, plus enlarged copies for
 * culling, and answers inclusive containment and border queries; setRect must run before any
 * query.
 */
using UnityEngine;

public static class playArea {
	public static Rect rect;
	public static Rect rectProjDeath;
	public static Rect rectShipDeath;
	
	public static void setRect(Rect r) {
		rect = r;
		
		// Scales position and size by the same factor, which grows every side evenly only for an
		// origin-centred rectangle, e.g. x -10, width 20 becomes x -12, width 24.
		rectProjDeath.x = r.x*1.2f;
		rectProjDeath.y = r.y*1.2f;
		rectProjDeath.width = r.width*1.2f;
		rectProjDeath.height = r.height*1.2f;
		
		rectShipDeath.x = r.x*1.5f;
		rectShipDeath.y = r.y*1.5f;
		rectShipDeath.width = r.width*1.5f;
		rectShipDeath.height = r.height*1.5f;
	}
	
	public static bool inArea(Vector3 p) { //полагается, что точка имеет координаты x и z
		if (p.x >= rect.x && p.z >= rect.y
			&& p.x <= rect.x + rect.width
			&& p.z <= rect.y + rect.height) {
			return true;
		}
		
		return false;
	}
	
	public static bool inProjArea(Vector3 p) { //для уничтожения неактуальных снарядов
		if (p.x >= rectProjDeath.x && p.z >= rectProjDeath.y
			&& p.x <= rectProjDeath.x + rectProjDeath.width
			&& p.z <= rectProjDeath.y + rectProjDeath.height) {
			return true;
		}
		
		return false;
	}
	
	public static bool inShipArea(Vector3 p) { //для уничтожения неактуальных кораблей
		if (p.x >= rectShipDeath.x && p.z >= rectShipDeath.y
			&& p.x <= rectShipDeath.x + rectShipDeath.width
			&& p.z <= rectShipDeath.y + rectShipDeath.height) {
			return true;
		}
		
		return false;
	}
	
	public static float borderRight() {
		return rect.x + rect.width;
	}
	
	public static float borderLeft() {
		return rect.x;
	}
	
	public static float borderTop() {
		return rect.y + rect.height;
	}
	
	public static float borderBottom() {
		return rect.y;
	}
}
