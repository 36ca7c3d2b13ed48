/*
 * Declares an empty window type that builds on GTWindow.
 */
using UnityEngine;

public class FTWindowsPrompt : GTWindow {
}
