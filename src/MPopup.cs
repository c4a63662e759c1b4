/*
 * Scene type with no behaviour beyond its MScene base.
 */
using UnityEngine;

public class MPopup : MScene {}
