/*
 * Counts physics steps and loads "start-screen" through Transitions once the count passes
 * MaxDuration. Start overrides MaxDuration to 300, and a tap drops it to 0. Called keeps the load
 * from starting twice.
 */
using UnityEngine; 
 
public class SplashScreen : MonoBehaviour { 
 
public int MaxDuration;
 
 int CDuration;
 bool Called;
 
Transitions T;
 
 
 // Use this for initialization
 void Start () {
 T = gameObject.AddComponent("Transitions") as Transitions;
 MaxDuration = 300;
 Called = false;
 // Transitions Start
 T.TransitionIn (1);//Time
 
 
 }
 
 void OnMouseDown() {
 MaxDuration = 0;
 }
 
 void FixedUpdate () {
 //Wait for Duration
 CDuration ++ ;
 
 if (CDuration > MaxDuration && Called == false){
 Called = true;
 StartCoroutine(T.LoadLevel("start-screen", 1, false));
 }
 }
 
} 
