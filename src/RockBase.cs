/*
 * Holds a rock's current movement mode and a speed chosen from the difficulty level. Subclasses
 * override UpdateMovement to act on cuurMovement. SetSpeed maps Easy, Medium and Hard to 2, 3 and
 * 4, and any other level leaves the speed unchanged.
 */
using UnityEngine;

public class RockBase : MonoBehaviour {
	private float speed;
	public float Speed{
		get{ return speed;}
	}

	public Movement cuurMovement;
	//all possible rocks behaviour(like some move in a pattern, while other are stationary)
	public enum Movement {
		MoveX,MoveZ, DiagonalLeft,DiagonalRight,LoopingSquare,ZigZagLeft,ZigZagRight,Circle,SawWave,Mirrior,RandomXZ,PlayerMovement,RotateZ,Swipe,None,CosineWaveLeft,CosineWaveRight
	}

	public virtual void UpdateMovement(){
		
	}
	public void SetSpeed(Globals.Level levelType){
		switch(levelType){
		case Globals.Level.Easy:
			speed = 2f;
			break;
		case Globals.Level.Medium:
			speed = 3f;
			break;
		case Globals.Level.Hard:
			speed = 4f;
			break;
		default:
			break;
		}

	}
}
