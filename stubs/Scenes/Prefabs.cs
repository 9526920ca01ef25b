// Stands in for the Unity editor's prefabs: plats, blocks, effects and the language manager, built
// in code from the game's own classes (see "Geometry of the scene stand-in" in DESIGN.md).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Kit;

static class Prefabs
{
    /// <summary>
    /// A plat: 24 sectors, slot i at local yaw -15·i reaching from the axis towards local -Z, each
    /// with a collider whose top is the plat's top (its y plus PlatHeight).
    /// </summary>
    public static GameObject Plat(PlatID id)
    {
        var root = Go(G.GetPlatPrefabName(id));
        var plat = root.AddComponent<Model_Plat>().Set("m_ID", id);
        bool end = id == PlatID.tEnd;
        int[] putAbled = G.GetPutAbled(id);

        var sectors = new Model_PlatPart[24];
        var parts = new List<Model_PlatPart>();
        var glass = new List<MeshRenderer>();
        for (int i = 0; i < 24; i++)
        {
            var go = Go("sector_" + i, root.transform);
            go.Yaw(-15 * i);
            Box(go, new Vector3(0, PlatHeight / 2, -Radius), new Vector3(0.55f, PlatHeight, 1.6f));
            var renderer = Shape(go);
            var part = go.AddComponent<Model_PlatPart>();
            part.plat = plat;
            bool solid = end || putAbled[i] == 1;
            go.tag = end ? G.TAG_PLAT_FINISH : solid ? G.TAG_PLAT : G.TAG_PLAT_PASS;
            if (solid) parts.Add(part); else glass.Add(renderer);
            sectors[i] = part;
        }
        plat.Set("m_Parts", parts.ToArray()).Set("m_GlassParts", glass.ToArray());
        if (end) return root;

        // The gap around slot 0 stays open in a combo run; the other gaps are the pass parts.
        var zeroGap = new bool[24];
        for (int i = 0; i < 24 && putAbled[i] == 0; i++) zeroGap[i] = true;
        for (int i = 23; i >= 0 && putAbled[i] == 0; i--) zeroGap[i] = true;
        var pass = new List<Model_PlatPart>();
        for (int i = 0; i < 24; i++)
        {
            if (putAbled[i] == 0 && !zeroGap[i]) pass.Add(sectors[i]);
        }
        plat.Set("m_PassParts", pass.ToArray());

        // The perfect marker: a thin plate just above slot 0's middle, narrower than the slot.
        var marker = Go("perfect", root.transform, 0, PlatHeight, 0);
        marker.tag = G.TAG_PLAT_PASS_PERFECT;
        marker.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Box(marker, new Vector3(0, 0.06f, -Radius), new Vector3(0.7f, 0.12f, 1.6f));
        var perfect = marker.AddComponent<Model_PlatPerfect>().Set("m_MeshRenderer", Shape(Go("mesh", marker.transform, 0, 0, -Radius)));
        perfect.plat = plat;
        plat.Set("m_PerfectParts", new[] { marker });

        if (id == PlatID.t10_1_0)
        {
            plat.Set("m_PassToUnlock", sectors[0]);
        }
        // Plats whose layouts use code 9 carry a baffle, a wall at the yaw of slot 2.
        if (id == PlatID.t30_1_0 || id == PlatID.t20_1_0)
        {
            var baffle = Go("baffle", root.transform);
            baffle.Yaw(-30);
            Shape(Go("wall", baffle.transform, 0, PlatHeight + 0.3f, -Radius));
            baffle.SetActive(false);
            plat.Set("m_Baffle", baffle.transform);
        }
        return root;
    }

    /// <summary>
    /// Spikes, placed by the plat at its origin and at a slot's yaw. Hit part 0 is the fixed spike
    /// standing on the plat; 1 (and 2 in egg mode) the moving one, inside the plat at height 0.
    /// </summary>
    public static GameObject Niddle(string name, int hitParts)
    {
        var root = Go(name);
        var niddle = root.AddComponent<Model_BlockNiddle>();
        var part = Go("niddle", root.transform);
        Shape(Go("mesh", part.transform, 0, PlatHeight, -Radius));
        var hits = new Model_BlockNiddlePart[hitParts];
        for (int k = 0; k < hitParts; k++)
        {
            float top = k == 0 ? PlatHeight + 0.3f : PlatHeight - 0.02f;
            var hit = Go("hit_" + k, part.transform);
            hit.tag = G.TAG_BLOCK;
            Box(hit, new Vector3(0, top - 0.15f, -Radius), new Vector3(0.4f, 0.3f, 0.6f));
            hits[k] = hit.AddComponent<Model_BlockNiddlePart>();
        }
        niddle.Set("m_Parts", new[] { part.transform }).Set("m_HitParts", hits);
        return root;
    }

    /// <summary>
    /// Turning sticks. Init puts the layer at a stage height and a part at (0, -0.888, 2.033) in
    /// it; each part's hit box stands on the plat's top at that stage.
    /// </summary>
    public static GameObject Stick(string name)
    {
        var root = Go(name);
        var stick = root.AddComponent<Model_BlockStick>();
        var layer = Go("layer", root.transform, 0, 0.697f, 0);
        var center = Go("center", layer.transform);
        Shape(center);
        // Hit box centre in part space: stage 1 (part 2) puts the part at y -0.191, stage 3
        // (parts 3-5) at 0.309; part 0 bobs around 0.697.
        float[] hitY = { 0f, 0f, 0.69f, 0.19f, 0.19f, 0.19f };
        var parts = new Transform[6];
        for (int k = 0; k < 6; k++)
        {
            var part = Go("stick_" + k, layer.transform, 0, -0.888f, 2.033f);
            Shape(Go("mesh", part.transform));
            var hit = Go("hit", part.transform);
            hit.tag = G.TAG_BLOCK;
            Box(hit, new Vector3(0, hitY[k], 0), new Vector3(0.3f, 0.4f, 1.2f));
            hit.AddComponent<Model_BlockStickPart>().block = stick;
            parts[k] = part.transform;
        }
        var particles = Go("particles", root.transform).AddComponent<ParticleSystem>();
        stick.Set("m_Layer", layer.transform).Set("m_Center", center.transform)
            .Set("m_Parts", parts).Set("m_Particles", new[] { particles });
        return root;
    }

    /// <summary>
    /// The unlock trigger: a switch whose part grows along Z (scale 0 to 3) from the axis to a pad
    /// under the ball's radius, standing 0.2 above the plat's top.
    /// </summary>
    public static GameObject Trigger()
    {
        var root = Go("Block_Trigger");
        var block = root.AddComponent<Model_BlockSwitch>();
        var go = Go("trigger", root.transform, 0, PlatHeight, 0);
        go.tag = G.TAG_BLOCK_TRIGGER;
        go.transform.localScale = new Vector3(0.7f, 0.7f, 3f);
        Box(go, new Vector3(0, 0.1f / 0.7f, -0.7f), new Vector3(0.5f / 0.7f, 0.2f / 0.7f, 0.5f));
        Shape(Go("mesh", go.transform, 0, 0.1f / 0.7f, -0.7f));
        var part = go.AddComponent<Model_BlockTrigger>();
        part.block = block;
        block.Set("m_HidePosition", -0.15f).Set("m_ShowPosition", 0f).Set("m_Parts", new Model_BlockPart[] { part });
        return root;
    }

    /// <summary>The falling pieces of a broken plat: four quarters, no colliders.</summary>
    public static GameObject PlatDrop()
    {
        var root = Go("Plat_Drop");
        var drop = root.AddComponent<Model_PlatDrop>();
        var parts = new Model_PlatDropPart[4];
        for (int k = 0; k < 4; k++)
        {
            var go = Go("piece_" + k, root.transform);
            var body = go.AddComponent<Rigidbody>();
            var renderer = Shape(go);
            parts[k] = go.AddComponent<Model_PlatDropPart>().Set("m_Plat", drop).Set("m_CorePosition", Vector3.zero)
                .Set("m_CoreRotation", 90f * k).Set("m_Rigidbody", body).Set("m_MeshRenderer", renderer);
        }
        drop.Set("m_Parts", parts);
        return root;
    }

    public static GameObject CircleGet()
    {
        var root = Go("Effect_CirleGet");
        root.AddComponent<Effect_RemovePlat>()
            .Set("m_PerfectRenderer", Shape(Go("perfect", root.transform)))
            .Set("m_CommonRenderer", Shape(Go("common", root.transform)));
        return root;
    }

    /// <summary>The floating score label that UI.JumpScore spawns.</summary>
    public static GameObject JumpScore()
    {
        var label = Label("JumpScore", null, "+1", Screen.width / 2f, Screen.height * 0.7f, 300, 120);
        label.gameObject.AddComponent<global::JumpScore>();
        return label.gameObject;
    }

    /// <summary>The language manager with one font per language (English is required).</summary>
    public static GameObject LanguageManager(Transform parent = null)
    {
        var go = Go("Mananger_Language", parent);
        var fonts = new List<LanguageMananger.LanguageFont>();
        foreach (LanguageType type in System.Enum.GetValues(typeof(LanguageType)))
        {
            if (type == LanguageType.Nil) continue;
            fonts.Add(new LanguageMananger.LanguageFont { type = type, font = new Font { name = type + " font" } });
        }
        go.AddComponent<LanguageMananger>().Set("m_Fonts", fonts.ToArray());
        return go;
    }
}
