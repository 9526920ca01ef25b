/*
 * Hit part of a spike block; adds nothing to Model_BlockPart.
 */
using UnityEngine;
using DG.Tweening;

public class Model_BlockNiddlePart : Model_BlockPart
{

}
