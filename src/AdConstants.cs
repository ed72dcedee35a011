/*
 * Holds the current ad state as one shared static value.
 */
using UnityEngine;

public class AdConstants {

	public enum States { OnBecomeActive, OnMainMenu };

	public static States currentState;
}
