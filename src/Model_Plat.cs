/*
 * Builds and clears the obstacles on one ring plat. The plat's angle comes from its own yaw and
 * GameManager's world angle, and putAbled is a table of slots around the ring. ShowBlock runs
 * CheckDifficult, at once or after a delay, and CheckDifficult turns the slot codes into needles,
 * sticks, an unlock trigger or a baffle kept in m_Blocks. OnlyRemoveBlock must run first because
 * it creates m_Blocks. LockPassPlat and ShowOnlyZeroDegreePassPlat switch pass parts between solid
 * and passable by material, colour and tag.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Model_Plat : MonoBehaviour
{
    /// <summary>
    /// tEnd marks an end plat that never gets blocks, and t10_1_0 is the only layout that gets an
    /// unlock trigger.
    /// </summary>
    [SerializeField] private PlatID m_ID;
    [SerializeField] private Transform m_Baffle;
    [SerializeField] private GameObject[] m_PerfectParts;
    [SerializeField] private Model_PlatPart[] m_Parts;
    [SerializeField] private Model_PlatPart[] m_PassParts;
    [SerializeField] private MeshRenderer[] m_GlassParts;
    [Tooltip("需要解锁开的平台通路")]
    [SerializeField] private Model_PlatPart m_PassToUnlock;

    /// <summary>
    /// CheckDifficult spawns nothing unless deep is above 0.
    /// </summary>
    [HideInInspector]
    public int deep;
    /// <summary>
    /// Slot codes read by CheckDifficult: 1 is a free slot that UnharmRotation and needle moves may
    /// use, 2 and 3 place a fixed or moving needle, 4 to 7 place sticks, 8 the unlock trigger and 9
    /// the baffle.
    /// </summary>
    [HideInInspector]
    //0-23的范围是每隔15度一个范围
    //0-0,1-15,2-30,..
    public int[] putAbled;
    /// <summary>
    /// The negated yaw minus the world angle, with 360 added or removed once, so a result more than
    /// one turn out stays outside 0 to 360.
    /// </summary>
    private float platDegree{
              get{
            float degree=-transform.localEulerAngles.y-GameManager.Instance.worldDegree;//计算出平台的实际角度;
            if(degree<0){
                degree+=360;
            }else if(degree>360){
                degree-=360;
            }

            return degree;
        }
     }

    /// <summary>
    /// Returns worldDegree shifted by the gap between the plat angle and the nearest slot marked 1.
    /// The search starts at the slot holding the angle and checks one slot left, then one right, on
    /// each pass. With a 15-degree split, an angle of 40 starts at slot 3; if slots 3 and 4 are
    /// taken and slot 2 is free, it picks 30 and returns worldDegree + 10. If no slot is found,
    /// resDegree stays 0.
    /// </summary>
    public float UnharmRotation()
    {
        float degree = platDegree;

        int leftIndex = Mathf.CeilToInt((degree-7.5f) / ValueManager.Instance.splitDegree);
        int rightIndex = leftIndex + 1;

        float resDegree=0;
        while (leftIndex>=0 || rightIndex<=putAbled.Length-1)
        {

            if (leftIndex >=0)
            {
                // Slot 24 (an angle past 352.5) is slot 0 a turn on.
                if (putAbled[leftIndex % putAbled.Length] == 1)
                {
                    resDegree=leftIndex*ValueManager.Instance.splitDegree;
                    break;
                }
                else
                {
                    leftIndex--;
                }
            }

            // The right search does not wrap, so it ends at the last slot.
            if (rightIndex <= putAbled.Length-1)
            {
                if (putAbled[rightIndex] == 1)
                {
                    resDegree = rightIndex * ValueManager.Instance.splitDegree;
                    break;
                }
                else
                {
                    rightIndex++;
                }
            }
        }

        return GameManager.Instance.worldDegree-(resDegree- degree);
    }

    public Color glassColor
    {
        set
        {
            if (m_GlassParts == null) return;
            for (int i = m_GlassParts.Length - 1; i >= 0; i--)
            {
                m_GlassParts[i].material.color = value;
            }
            
        }
    }

    /// <summary>
    /// Reading gives the first part's colour, or white when there are no parts. Writing tints every
    /// part and the baffle's first child renderer.
    /// </summary>
    public Color color
    {
        get
        {
            if (m_Parts.Length == 0) return Color.white;
            return m_Parts[0].color;
        }
        set
        {
            if (m_Baffle != null)
            {
                m_Baffle.GetChild(0).GetComponent<MeshRenderer>().material.color = value;
            }
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                m_Parts[i].color = value;
            }
        }
    }
    

    /// <summary>
    /// Created by OnlyRemoveBlock and emptied by calling Remove on each block.
    /// </summary>
    private List<Model_Block> m_Blocks;

    public bool showBaffle { get; private set; }

    public Transform baffle => m_Baffle;

    public float baffleRotation => m_Baffle.localEulerAngles.y;

    public bool isEndPlat => m_ID == PlatID.tEnd;

    //这个方法是用来获取障碍的范围的
    public int[] CheckPlatArea(float degree)
    {
        // Returns the slots on either side of the negated angle. Each edge, 7.5 degrees off the
        // negated angle, is wrapped once into 0 to 360 and mapped to a slot by the same ceiling
        // rule as UnharmRotation. With split 15 and degree 40, the edges 312.5 and 327.5 give {21,
        // 22}, with the left edge first.
        float degreeLeft = -1 * degree-7.5f;
        float degreeRight=-1*degree+7.5f;
        degreeLeft = degreeLeft < 0 ? degreeLeft + 360 : degreeLeft;
        degreeRight = degreeRight < 0 ? degreeRight + 360 : degreeRight;
        degreeLeft = degreeLeft >= 360 ? degreeLeft - 360 : degreeLeft;
        degreeRight = degreeRight >= 360 ? degreeRight - 360 : degreeRight;
        int indexMin = Mathf.CeilToInt((degreeRight-7.5f) / ValueManager.Instance.splitDegree);
        int indexMax = Mathf.CeilToInt((degreeLeft-7.5f) / ValueManager.Instance.splitDegree);

        return new int[] {indexMax, indexMin };//返回数组的结果

    }

    //移除平台
    public void Remove()
    {
        RemoveAllBlock();
        MPlug.Pool.Remove(gameObject);
    }

    //--------------------------------------------------------------------------------------
    // 创建插棍块
    //--------------------------------------------------------------------------------------
    private void CreateStickBlock(StickType stickBlockType, float degree)
    {
        // Each stick type waits for a ValueManager unlock level. threeAndLow and fourAndHigh use
        // the one-stick level too, and any other type passes.
        bool isSuccess = true;
        int level = MainLogic.GetInstance().currentLevel;
        if (stickBlockType == StickType.oneAndMove && level < ValueManager.Instance.unlockStickOneAndMoveLevel)
        {
            isSuccess = false;
        }
        else if (stickBlockType == StickType.two && level < ValueManager.Instance.unlockStickTwoLevel)
        {
            isSuccess = false;
        }
        else if (stickBlockType == StickType.one && level < ValueManager.Instance.unlockStickOneLevel)
        {
            isSuccess = false;
        }
        else if (stickBlockType == StickType.threeAndLow && level < ValueManager.Instance.unlockStickOneLevel)
        {
            isSuccess = false;
        }
        else if (stickBlockType == StickType.fourAndHigh && level < ValueManager.Instance.unlockStickOneLevel)
        {
            isSuccess = false;
        }

        if (!isSuccess)
        {
            return;
        }

        // Egg mode uses its own stick prefab. The block sits at the plat centre, is initialised
        // with the plat angle minus 145, and is recorded in m_Blocks.
        Model_BlockStick block = null;
        if (G.isEggMode)
        {
            block = MPlug.Pool.Spawn("Block_StickEgg").GetComponent<Model_BlockStick>();
        }
        else
        {
            block = MPlug.Pool.Spawn("Block_Stick").GetComponent<Model_BlockStick>();

        }
        block.transform.SetParent(transform);
        block.transform.localPosition = Vector3.zero;
        block.plat = this;
        block.Init(stickBlockType, degree-145);
        block.Show();
        m_Blocks.Add(block);
    }

    /// <summary>
    /// Places the unlock trigger at the slot angle and locks the pass part until the trigger's
    /// callback unlocks it. Skipped in super pass, below the unlock level, or on any layout but
    /// t10_1_0.
    /// </summary>
    private void CreateUnlockBlock(float rotation)
    {
        if (MainLogic.GetInstance().isSuperPass || G.level < ValueManager.Instance.unlockPlatLockLevel)
        {
            return;
        }
        if (m_ID != PlatID.t10_1_0)
        {
            return;
        }
        Model_Block block = MPlug.Pool.Spawn("Block_Trigger").GetComponent<Model_Block>();
        block.transform.SetParent(transform);
        block.transform.localPosition = Vector3.zero;
        block.transform.localEulerAngles = new Vector3(0, rotation, 0);
        block.plat = this;
        block.callback = () => { LockPassPlat(false); };
        block.Show();
        // Locking comes after ActiveBlocks has shown the perfect parts, so it hides them again.
        LockPassPlat(true);
        m_Blocks.Add(block);
    }

    /// <summary>
    /// The baffle appears only if the plat has one and the level has reached the baffle unlock
    /// level.
    /// </summary>
    private void CreateBaffle()
    {
        if (m_Baffle == null)
        {
            return;
        }
        if (G.level < ValueManager.Instance.unlockBaffleLevel)
        {
            return;
        }
        ShowBaffle(true);
    }

    /// <summary>
    /// A needle on either edge slot is moved one slot beyond it: first past maxIndex, then before
    /// minIndex, each wrapping round the ring. If neither slot is free (code 1), no needle is made.
    /// With edges 21 and 22, a needle at 22 moves to 23 when that slot is 1, with rotation -345 at
    /// a 15-degree split.
    /// </summary>
    private void CreateNiddleBlock(int minIndex,int maxIndex,int blockIndex,bool isMove, int rotation)
    {
        if (ValueManager.Instance.testBaffle){
            return;
        }
        // Only moving needles wait for the needle unlock level; fixed ones are placed at any
        // level.
        if (isMove && G.level < ValueManager.Instance.unlockNiddleLevel)
        {
            return;
        }

        int finalRotation=rotation;
        if (blockIndex == maxIndex|| blockIndex == minIndex)
        {
            int newMaxIndex = maxIndex + 1;
            newMaxIndex = newMaxIndex >= putAbled.Length ? 0 : newMaxIndex;
            if (putAbled[newMaxIndex]==1)
            {
                RebuildPutAbleList(newMaxIndex, isMove, blockIndex);
                finalRotation = -ValueManager.Instance.splitDegree*newMaxIndex;
            }
            else
            {

                int newMinIndex = minIndex - 1;
                newMinIndex = newMinIndex < 0 ? putAbled.Length-1 : newMinIndex;
                if (putAbled[newMinIndex] == 1)
                {
                    RebuildPutAbleList(newMinIndex, isMove, blockIndex);
                    finalRotation = -ValueManager.Instance.splitDegree * newMinIndex;
                }
                else
                {
                    return;
                }


            }
           
        }

        Model_BlockNiddle block=null;
        if (G.isEggMode)
        {
            // Egg mode picks prefab 0 to 5 at random, since the upper bound is exclusive;
            // otherwise prefab 9 is used.
            int prefabIndex = Random.Range(0, 6);
            block = MPlug.Pool.Spawn("Block_Niddle_" + prefabIndex).GetComponent<Model_BlockNiddle>();
        }
        else
        {
            int prefabIndex = 9;
            block = MPlug.Pool.Spawn("Block_Niddle_" + prefabIndex).GetComponent<Model_BlockNiddle>();
        }
        block.Init(isMove);

        block.transform.SetParent(transform);
        block.transform.localPosition = Vector3.zero;
        block.plat = this;
        block.transform.localEulerAngles = new Vector3(0, finalRotation, 0);

        block.Show();
        m_Blocks.Add(block);
    }

   
    /// <summary>
    /// Marks the new slot 2 (fixed) or 3 (moving) and frees the old slot to 1. This swaps in a new
    /// array, so later edge checks see the moved block, while CheckDifficult's loop keeps reading
    /// the array it started with and does not place the moved block a second time.
    /// </summary>
    private void RebuildPutAbleList(int offset,bool isMove,int coreIndex)
    {
        int[] list = new int[putAbled.Length];
        for (int i = putAbled.Length - 1; i >= 0; i--)
        {
            list[i] = putAbled[i];
            if (i == offset)
            {
                list[i] = isMove ? 3 : 2;
            }
            else if (i == coreIndex)
            {
                list[i] = 1;
            }

        }
        putAbled = list;
    }

    /// <summary>
    /// Logs the edge slots, the whole slot table as a comma-separated list, and the new and old
    /// slot of a moved needle.
    /// </summary>
    private void TestLog(int offset, bool isMove, int coreIndex, int maxIndex,int minIndex)
    {
        Debug.Log("影响的角度范围"+maxIndex+"|"+minIndex);
        string info = "";
        for(int i = 0; i < putAbled.Length; i++)
        {
            info += putAbled[i]+ (i < putAbled.Length - 1 ? "," : "");
        }
        Debug.Log("配表 " + info);

        if (isMove)
        {
            Debug.Log("产生移动障碍物，障碍物是上下移动的石头，生成的位置是" + offset+"原位置"+coreIndex);
        }
        else
        {
            Debug.Log("产生移动障碍物，障碍物是固定的石头，生成的位置是" + offset + "原位置" + coreIndex);
        }
    }

    /// <summary>
    /// Walks every slot and spawns what its code asks for, at angle -i times the split. Codes 0, 1
    /// and unknown codes spawn nothing. Stick and baffle codes ignore the slot angle, so each such
    /// slot repeats its call at the plat angle.
    /// </summary>
    private void CheckDifficult()
    {
        if (deep <= 0 || isEndPlat) return;

        int total = putAbled.Length;
        int[] blocks = putAbled;

        int angle = 0;
        int maxIndex = -1;
        int minIndex = -1;

        float degree = platDegree;
        
        //计算plat的范围
        int[] platDegreeArray = CheckPlatArea(degree);
        // The left-edge slot from CheckPlatArea becomes minIndex.
        minIndex = platDegreeArray[0];
        maxIndex = platDegreeArray[1];
       
        for (int i = 0; i < total; i++)
        {
          
            angle = -1*i*ValueManager.Instance.splitDegree;

            switch (blocks[i])
            {
                case 2:
                    CreateNiddleBlock(minIndex, maxIndex,i, false, angle);
                    break;
                case 3:
                    CreateNiddleBlock(minIndex, maxIndex, i, true, angle);
                    break;
                case 4:
                    CreateStickBlock(StickType.threeAndLow, degree);
                    CreateStickBlock(StickType.fourAndHigh, degree);
                    break;
                case 5:
                    CreateStickBlock(StickType.oneAndMove, degree);
                    break;
                case 6:
                    CreateStickBlock(StickType.two, degree);
                    break;
                case 7:
                    CreateStickBlock(StickType.one, degree);
                    break;
                case 8:
                    CreateUnlockBlock(angle);
                    break;
                case 9:
                    CreateBaffle();
                    break;
            }
        }
    }

    /// <summary>
    /// Clears the blocks and, except on end plats, makes the pass parts passable and hides the
    /// perfect parts.
    /// </summary>
    public void RemoveAllBlock()
    {
        OnlyRemoveBlock();
        if (isEndPlat) return;
        ShowOnlyZeroDegreePassPlat(false);
        ShowPerfectParts(false);
    }
    public void OnlyRemoveBlock()
    {
        showBaffle = false;
        // End plats return before the block list is created. ShowBlock and CheckDifficult skip end
        // plats, so nothing is added to it.
        if (isEndPlat) return;

        LockPassPlat(false);
        ShowBaffle(false);
        if (m_Blocks != null)
        {
            for (int i = m_Blocks.Count - 1; i >= 0; i--)
            {
                m_Blocks[i].Remove();
            }
        }
        // A fresh list is made here, so m_Blocks exists before CheckDifficult adds to it.
        m_Blocks = new List<Model_Block>();
    }

    /// <summary>
    /// showBaffle is cleared first so it stays false on a plat with no baffle. Showing grows the
    /// baffle from zero height to full over half a second of unscaled time.
    /// </summary>
    private void ShowBaffle(bool isShown)
    {
        showBaffle = false;
        if (m_Baffle == null) return;
        showBaffle = isShown;
        m_Baffle.gameObject.SetActive(isShown);
        if (!isShown) return;
        m_Baffle.localScale = new Vector3(1, 0, 1);
        m_Baffle.DOScaleY(1, 0.5f).SetUpdate(true)
            .SetEase(Ease.OutCirc);
    }

    /// <summary>
    /// Builds blocks now, or after delayTime seconds through Invoke by method name. End plats get
    /// none.
    /// </summary>
    public void ShowBlock(float delayTime = 0)
    {
        if (m_ID == PlatID.tEnd) return;
        if (delayTime == 0)
        {
            ActiveBlocks();
        }
        else
        {
            Invoke("ActiveBlocks",delayTime);
        }


    }
    private void ActiveBlocks()
    {
        ShowPerfectParts(true);
        CheckDifficult();
    }

    /// <summary>
    /// Locked, the pass part takes the normal material, the solid plat tag and a level colour, and
    /// the perfect parts hide. Unlocked, it takes the pass material and tag and a glass colour, and
    /// the perfect parts show. Egg mode picks colours by the parity of currentDeep. Otherwise a
    /// level where level+1 is a multiple of 5 but not of 10 uses the dark palette, so level 4 is
    /// dark and level 9 is not.
    /// </summary>
    private void LockPassPlat(bool isLocked)
    {
        if (m_PassToUnlock == null)
        {
            return;
        }

        m_PassToUnlock.material = isLocked ? ValueManager.Instance.matPlatNormal : ValueManager.Instance.matPlatPass;

        if (isLocked)
        {
            if (G.isEggMode)
            {
                if (MainLogic.GetInstance().currentDeep % 2 == 0)
                {
                    m_PassToUnlock.color = MainLogic.GetInstance().levelColor.level;
                }
                else
                {
                    m_PassToUnlock.color = Color.white;
                }
                
            }
            else if ((G.level + 1) % 10 != 0 && (G.level + 1) % 5 == 0)
            {
                m_PassToUnlock.color = MainLogic.GetInstance().levelColorDark.level;
            }
            else
            {
                m_PassToUnlock.color = MainLogic.GetInstance().levelColor.level;
            }
        }
        else
        {
            if (G.isEggMode)
            {
                m_PassToUnlock.color = MainLogic.GetInstance().levelColor.glass;
            }
            else if ((G.level + 1) % 10 != 0 && (G.level + 1) % 5 == 0)
            {
                m_PassToUnlock.color = MainLogic.GetInstance().levelColorDark.glass;
            }
            else
            {
                m_PassToUnlock.color = MainLogic.GetInstance().levelColor.glass;
            }
        }

        m_PassToUnlock.tag = isLocked ? G.TAG_PLAT : G.TAG_PLAT_PASS;
        ShowPerfectParts(!isLocked);
    }

    /// <summary>
    /// Shows pass parts as solid plat with a level colour, or makes them passable; the colour is
    /// set only when showing. In egg mode an even currentDeep gives white here, the reverse of
    /// LockPassPlat.
    /// </summary>
    public void ShowOnlyZeroDegreePassPlat(bool isShow = true)
    {
        if (m_PassParts == null) return;
        for (int i = m_PassParts.Length - 1; i >= 0; i--)
        {
            m_PassParts[i].material = isShow ? ValueManager.Instance.matPlatNormal : ValueManager.Instance.matPlatPass;
            m_PassParts[i].tag = isShow ? G.TAG_PLAT : G.TAG_PLAT_PASS;
           

            if (isShow)
            {
                if (G.isEggMode)
                {
                    if (MainLogic.GetInstance().currentDeep % 2 == 0)
                    {
                        m_PassParts[i].color = Color.white;
                    }
                    else
                    {
                        m_PassParts[i].color = MainLogic.GetInstance().levelColor.level;
                    }
                }
                else if ((G.level + 1) % 10 != 0 && (G.level + 1) % 5 == 0)
                {
                    m_PassParts[i].color = MainLogic.GetInstance().levelColorDark.level;
                }
                else
                {
                    m_PassParts[i].color = MainLogic.GetInstance().levelColor.level;
                }
            }
        }
    }

    private void ShowPerfectParts(bool isShown)
    {
        if (m_PerfectParts == null) return;
        for(int i = m_PerfectParts.Length - 1; i >= 0; i--)
        {
            m_PerfectParts[i].SetActive(isShown);
        }
    }
}
