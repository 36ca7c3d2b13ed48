/*
 * Mail composing window; it adds nothing to GTWindow.
 */
using UnityEngine;

using ZalveFen;
using FallenTitan;

public class FTWindowAddEmail : GTWindow {
}
