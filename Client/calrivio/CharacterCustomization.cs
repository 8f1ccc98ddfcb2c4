/*
 * Lets a character's face shapes be adjusted at runtime through paired blend shapes.
 * CheckShapePart registers a body part's skinned mesh renderer and, through ParseBlendShapes,
 * records one ShapeUnit per feature prefix that points back to that part and renderer position.
 * CustomizingShape finds the unit by prefix, resolves the renderer from targetSmrDict, clamps the
 * signed weight and splits it across the "_min" and "_max" shapes with ApplyBlendWeight. Renderers
 * must be registered before any shape can be set. RemoveShapePart drops a part's renderers and
 * units, and BakeShapes freezes the current result into new meshes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace calrivio
{
    /// <summary>
    /// Pairs the "_min" and "_max" blend shapes of one face feature on a specific renderer of a
    /// body part.
    /// </summary>
    public class ShapeUnit
    {
        public EntityBodyPart meshPart;
        /// <summary>
        /// Position of the renderer in its part's list in targetSmrDict; CustomizingShape uses it
        /// as the list index.
        /// </summary>
        public int smrIndex;
        /// <summary>
        /// Holds -1 when the mesh has no matching "_min" shape.
        /// </summary>
        public int minBlendShapeIndex;
        public int maxBlendShapeIndex;
        /// <summary>
        /// Last clamped weight set through CustomizingShape; parsing resets it to 0.
        /// </summary>
        public float blendWeight;
    }

    public class CharacterCustomization : MonoBehaviour
    {
        public Dictionary<string, ShapeUnit> CustomizationData
        {
            get {
                return customizationDict;
            }
        }

        public bool CanCustomizingShape
        {
            get {
                return canCustomizing;
            }
        }

        /// <summary>
        /// Renderers are indexed per part in the order added; a renderer is kept only if it has at
        /// least one "_min" or "_max" shape.
        /// </summary>
        public void CheckShapePart(EntityBodyPart part, SkinnedMeshRenderer smr)
        {
            if (smr == null || smr.sharedMesh == null || smr.sharedMesh.blendShapeCount <= 0)
                return;

            if (targetSmrDict == null)
                targetSmrDict = new Dictionary<EntityBodyPart, List<SkinnedMeshRenderer>>();
            if (!targetSmrDict.ContainsKey(part))
                targetSmrDict[part] = new List<SkinnedMeshRenderer>();
            
            // The index is read before the Add below, so it equals the renderer's later position;
            // a part that already has two renderers gives the next one index 2.
            int smrIndex = targetSmrDict[part].Count;
            if(ParseBlendShapes(part, smrIndex, smr))
            {
                targetSmrDict[part].Add(smr);
                // This counts units from every part, so it becomes true once any registered
                // renderer yields a shape pair.
                canCustomizing = customizationDict.Count > 0;
            }
        }

        public void RemoveShapePart(EntityBodyPart part)
        {
            if(targetSmrDict == null)
                return;
            // Removes the renderers and their shape entries, so later customizing of that
            // part returns false.
            targetSmrDict.Remove(part);
            if (customizationDict == null)
                return;
            // Keys are gathered first because removing from a Dictionary while enumerating it
            // throws.
            List<string> staleKeys = new List<string>();
            foreach (KeyValuePair<string, ShapeUnit> kvp in customizationDict)
                if (kvp.Value.meshPart == part)
                    staleKeys.Add(kvp.Key);
            foreach (string key in staleKeys)
                customizationDict.Remove(key);
        }

        /// <summary>
        /// Maps each listed type to a shape prefix, such as EyeSize to "mesh_eye_size", which
        /// matches shapes named "mesh_eye_size_max" and "mesh_eye_size_min"; unlisted values give
        /// an empty string.
        /// </summary>
        public string ShapeTypeToName(ShapeModifyType smType)
        {
            switch (smType)
            {
                case ShapeModifyType.CheekSize:
                    return "mesh_cheek_size";
                case ShapeModifyType.ChinHSize:
                    return "mesh_chin_hsize";
                case ShapeModifyType.ChinVSize:
                    return "mesh_chin_vsize";
                case ShapeModifyType.NoseSize:
                    return "mesh_nose_size";
                case ShapeModifyType.NoseHPos:
                    return "mesh_nose_hpos";
                case ShapeModifyType.NoseVpos:
                    return "mesh_nose_vpos";
                case ShapeModifyType.MouthSize:
                    return "mesh_mouth_size";
                case ShapeModifyType.MouthVPos:
                    return "mesh_mouth_vpos";
                case ShapeModifyType.EarSize:
                    return "mesh_ear_size";
                case ShapeModifyType.EyeSize:
                    return "mesh_eye_size";
                case ShapeModifyType.EyeHPos:
                    return "mesh_eye_hpos";
                case ShapeModifyType.EyeVPos:
                    return "mesh_eye_vpos";
                default:
                    return "";
            }

        }

        /// <summary>
        /// Shape names are grouped by the prefix before "_max" or "_min"; a prefix already seen on
        /// another renderer is moved to this one.
        /// </summary>
        private bool ParseBlendShapes(EntityBodyPart part, int smrIndex, SkinnedMeshRenderer smr)
        {
            Mesh targetMesh = smr.sharedMesh;
            if(targetMesh == null || targetMesh.blendShapeCount <= 0)
                return false;
            if (customizationDict == null)
                customizationDict = new Dictionary<string, ShapeUnit>();
            bool hasBlendShape = false;
            // The "_max" and "_min" branches both fill the whole unit, so whichever shape of a
            // pair comes second overwrites the same fields with the same indices.
            for (int i = 0; i < targetMesh.blendShapeCount; i++)
            {
                string shapeName = targetMesh.GetBlendShapeName(i);
                if (shapeName.EndsWith("_max"))
                {
                    // EndsWith guarantees the suffix, and LastIndexOf cuts at that final
                    // occurrence, so "mesh_eye_size_max" gives "mesh_eye_size" and "a_max_max"
                    // gives "a_max".
                    string shapePreName = shapeName.Substring(0, shapeName.LastIndexOf("_max"));
                    if (!customizationDict.ContainsKey(shapePreName))
                        customizationDict[shapePreName] = new ShapeUnit();

                    customizationDict[shapePreName].meshPart = part;
                    customizationDict[shapePreName].smrIndex = smrIndex;
                    customizationDict[shapePreName].maxBlendShapeIndex = i;
                    // GetBlendShapeIndex returns -1 when the partner shape is missing, which
                    // ApplyBlendWeight treats as absent.
                    customizationDict[shapePreName].minBlendShapeIndex = targetMesh.GetBlendShapeIndex(shapePreName + "_min");
                    customizationDict[shapePreName].blendWeight = 0;
                    hasBlendShape = true;
                }
                else if (shapeName.EndsWith("_min"))
                {
                    string shapePreName = shapeName.Substring(0, shapeName.LastIndexOf("_min"));
                    if (!customizationDict.ContainsKey(shapePreName))
                        customizationDict[shapePreName] = new ShapeUnit();

                    customizationDict[shapePreName].meshPart = part;
                    customizationDict[shapePreName].smrIndex = smrIndex;
                    // The partner is looked up by name in the same mesh, so both indices of a unit
                    // always refer to one renderer.
                    customizationDict[shapePreName].maxBlendShapeIndex = targetMesh.GetBlendShapeIndex(shapePreName + "_max");
                    customizationDict[shapePreName].minBlendShapeIndex = i;
                    customizationDict[shapePreName].blendWeight = 0;
                    hasBlendShape = true;
                }
                else
                    Debug.LogError("BlendShapes Name Error! -> " + shapeName);
            }
            return hasBlendShape;
        }

        private void ApplyBlendWeight(SkinnedMeshRenderer targetSmr, ShapeUnit shapeInfo, float blendWeight)
        {
            // Positive weights drive the "_max" shape, negative ones drive "_min" by magnitude;
            // -40 sets min to 40 and max to 0.
            if (blendWeight >= 0)
            {
                if (shapeInfo.maxBlendShapeIndex != -1)
                    targetSmr.SetBlendShapeWeight(shapeInfo.maxBlendShapeIndex, blendWeight);
                if (shapeInfo.minBlendShapeIndex != -1)
                    targetSmr.SetBlendShapeWeight(shapeInfo.minBlendShapeIndex, 0);
            }

            else
            {
                if (shapeInfo.minBlendShapeIndex != -1)
                    targetSmr.SetBlendShapeWeight(shapeInfo.minBlendShapeIndex, -blendWeight);
                if (shapeInfo.maxBlendShapeIndex != -1)
                    targetSmr.SetBlendShapeWeight(shapeInfo.maxBlendShapeIndex, 0);
            }
        }

        public bool RebuildCharacterShape()
        {
            return true;
        }

        /*
        外部引用Api:
        调整形态尺寸 CustomizingShape
        */
        public bool CustomizingShape(string shapeName, float blendWeight)
        {
            if (targetSmrDict == null)
                return false;
            // Unknown names are logged and rejected before any renderer is touched.
            if (customizationDict == null || !customizationDict.ContainsKey(shapeName))
            {
                Debug.LogError("has not contain this blendShape: " + shapeName);
                return false;
            }
            ShapeUnit shapeInfo = customizationDict[shapeName];
            if(!targetSmrDict.ContainsKey(shapeInfo.meshPart))
                return false;
            // The stored index is used unchecked against the list, so it relies on the part's list
            // only growing through CheckShapePart.
            SkinnedMeshRenderer targetSmr = targetSmrDict[shapeInfo.meshPart][shapeInfo.smrIndex];
            // Unity's overloaded null check also catches a renderer whose object has been
            // destroyed.
            if (targetSmr == null)
                return false;
            // Blend shape weights run from 0 to 100, so the signed input is limited to -100 to
            // 100.
            blendWeight = Mathf.Clamp(blendWeight, -100f, 100f);
            ApplyBlendWeight(targetSmr, shapeInfo, blendWeight);

            if (customizationDict == null)
                customizationDict = new Dictionary<string, ShapeUnit>();
            // The stored value is the clamped one, so a request of 150 is recorded as 100.
            customizationDict[shapeName].blendWeight = blendWeight;
            return true;
        }

        /// <summary>
        /// Replaces each mesh with a baked copy without blend shapes, so shapes cannot be changed
        /// afterwards; targetSmrDict must already exist.
        /// </summary>
        public void BakeShapes()
        {
            // Each non-null renderer in every part is processed, in dictionary order per part and
            // list order within it.
            foreach (KeyValuePair<EntityBodyPart, List<SkinnedMeshRenderer>> kvp in targetSmrDict)
            {
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    SkinnedMeshRenderer smr = kvp.Value[i];
                    if (smr != null)
                    {
                        var newMesh = new Mesh();
                        // BakeMesh writes the currently deformed mesh, including applied blend
                        // weights, into the new mesh, so the chosen face is kept as plain
                        // geometry.
                        smr.BakeMesh(newMesh);
                        newMesh.ClearBlendShapes();
                        // The renderer now references the baked mesh instead of its original
                        // shared mesh, which other renderers may still use unchanged.
                        smr.sharedMesh = newMesh;
                    }
                }
            }
        }



        /// <summary>
        /// Keyed by body part; list order defines each renderer's smrIndex.
        /// </summary>
        protected Dictionary<EntityBodyPart, List<SkinnedMeshRenderer>> targetSmrDict;    //外部设置的目标节点

        /// <summary>
        /// One entry per feature prefix across all parts; a prefix found on a later renderer takes
        /// over the entry.
        /// </summary>
        protected Dictionary<string, ShapeUnit> customizationDict;

        /// <summary>
        /// Set only by CheckShapePart.
        /// </summary>
        protected bool canCustomizing = false;     //是否可以进行捏脸

    }
}
