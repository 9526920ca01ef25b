/*
 * Stick-specific block part that adds nothing to Model_BlockPart.
 */
using DG.Tweening;
using UnityEngine;

public class Model_BlockStickPart : Model_BlockPart
{
}
