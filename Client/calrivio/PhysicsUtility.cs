/*
 * Computes where a character may move, or which entities a swept capsule meets, using Unity
 * physics queries against layer masks built during static initialization. CalcMoveDest sweeps a
 * padded capsule toward a target held at the start's height and slides along walkable slopes it
 * hits. For dashes it instead steps along the ground at most one unit at a time. CalcMoveDestFast
 * makes two short sweeps and then eight downward raycasts, and reports blocked moves through a ref
 * argument. No movement or line check is done unless EntityView.GameState is 3.
 */
namespace calrivio
{
    using LuaInterface;
    using System.Collections.Generic;
    using UnityEngine;

    public static class PhysicsUtility
    {
        [NoToLuaAttribute]
        private static float MinCheckDist = 0.01f;
        [NoToLuaAttribute]
        public static int GroundCheckMask = LayerMask.GetMask(new string[] { "SceneBackground", "SceneGround", "SceneBuilding", "SceneDetail", "SceneSmallDetail", "SceneGeneral", "SceneAirWall", "Default" });
        [NoToLuaAttribute]
        public static int SceneCheckMask = LayerMask.GetMask(new string[] { "SceneBackground", "SceneGround", "SceneBuilding", "SceneDetail", "SceneSmallDetail", "SceneGeneral", "SceneAirWall", "Default", "Water" });
        [NoToLuaAttribute]
        public static int WaterLayerMask = LayerMask.GetMask(new string[] { "Water" });
        [NoToLuaAttribute]
        public static int AirWallLayerMask = LayerMask.GetMask(new string[] { "SceneAirWall" });
        [NoToLuaAttribute]
        public static int InvalidLayerMask = LayerMask.GetMask(new string[] { "SceneInvalidArea" });
        public static int NpcLayerMask = LayerMask.GetMask(new string[] { "EntityNpc" });
        [NoToLuaAttribute]
        private static float DashStepOffset = 0.36f;
        [NoToLuaAttribute]
        private static float CapsuleRadiusMud = 0.46f;

        /// <summary>
        /// Plain moves return dest when the sweep is clear, else a point short of the hit or slid
        /// along a slope. Dashes step along the ground, or after a hit drop the stopping point onto
        /// ground below it; failed checks return src.
        /// </summary>
        [NoToLuaAttribute]
        public static Vector3 CalcMoveDest(Vector3 src, Vector3 dest, float characterRadius, float characterHeight, bool bDashMove)
        {
            using (new ProfLog("PhysicsUtility.CalcMoveDest", new object[0]))
            {
                if (EntityView.GameState != 3)
                {
                    return src;
                }
                // The target's height is discarded, so the move is planned flat: src (0,1,0) and
                // dest (3,5,4) give a 5-unit move along (0.6,0,0.8).
                dest.y = src.y;
                Vector3 vector = dest - src;
                if (vector.magnitude <= MinCheckDist)
                {
                    return src;
                }
                // A dash is refused when a water surface, found between 2 units above and 3 below
                // src, lies higher than src.
                if (bDashMove && (Physics.Raycast(src + (Vector3.up * 2f), Vector3.down, out RaycastHit hit, 5f, WaterLayerMask) && (src.y < hit.point.y)))
                {
                    return src;
                }
                Vector3 vector2 = src;
                float num = characterRadius + CapsuleRadiusMud;
                Vector3 vector3 = src + (Vector3.up * (num + DashStepOffset));
                if (Physics.CheckCapsule(vector3, vector3 + Vector3.up, num, GroundCheckMask))
                {
                    return src;
                }
                // The sweep starts 0.64 behind src and still covers the full move length, so it
                // ends 0.64 short of dest, and hit.distance is measured from this pulled-back
                // start.
                vector3 = vector3 - (vector.normalized * 0.64f);
                if (Physics.CapsuleCast(vector3, vector3 + Vector3.up, num, vector.normalized, out hit, vector.magnitude, GroundCheckMask))
                {
                    bool slopeHandled = false;
                    if (hit.normal.y > 0f)
                    {
                        Vector3 vector5 = hit.normal;
                        if (Vector3.Dot(vector5.normalized, Vector3.down) < -0.42f)
                        {
                            slopeHandled = true;
                            float num2 = Vector3.Dot(vector.normalized, hit.normal.normalized);
                            // Cosines at or below -0.8 (nearly head-on), or at or above 0, take
                            // the else branch and stop one unit short of the hit.
                            if ((num2 < 0f) && (num2 > -0.8f))
                            {
                                float f = Mathf.Sqrt(1f - (num2 * num2));
                                Vector3 vector4 = Vector3.ProjectOnPlane(vector.normalized, hit.normal);
                                // Remaining distance divided by f, because vector4 is only f long:
                                // move 5, hit.distance 3 and f 0.8 give 2.5, and vector4 * 2.5
                                // spans the remaining 2 units.
                                float single2 = (vector.magnitude - hit.distance) / f;
                                // From here src holds a point half a unit above the contact, and
                                // the dash end checks below return this value rather than the
                                // caller's start.
                                src = hit.point + (Vector3.up * 0.5f);
                                if (Physics.Raycast(src, vector4, out hit, single2, GroundCheckMask))
                                {
                                    if (hit.distance < 1f)
                                    {
                                        vector2 = src;
                                    }
                                    else
                                    {
                                        vector2 = hit.point - (vector4 * 1f);
                                    }
                                }
                                else
                                {
                                    vector2 = src + (vector4 * single2);
                                }
                            }
                            else
                            {
                                vector2 = hit.point - (vector.normalized * 1f);
                            }
                        }
                    }
                    // Hits on surfaces with normal.y at most 0.42 stay at src when within one unit
                    // of the sweep start, else stop one unit short of the hit.
                    if (!slopeHandled)
                    {
                        if (hit.distance < 1f)
                        {
                            vector2 = src;
                        }
                        else
                        {
                            vector2 = hit.point - (vector.normalized * 1f);
                        }
                    }
                    if (!bDashMove)
                    {
                        return vector2;
                    }
                }
                else if (bDashMove)
                {
                    Vector3 point = vector2;
                    float f = vector.magnitude;
                    while (f > MinCheckDist)
                    {
                        float num3 = (f > 1f) ? 1f : f;
                        point = point + (vector.normalized * num3);
                        // A step is rejected if no surface lies within 8 units down from 2 above
                        // point, the surface is water, it is 60 degrees or steeper, or its height
                        // differs from vector2 by 1.2 times the step or more.
                        if ((!Physics.Raycast(point + (Vector3.up * 2f), Vector3.down, out hit, 8f, SceneCheckMask) || ((WaterLayerMask & (1 << hit.collider.gameObject.layer)) != 0)) || (!(Vector3.Dot(hit.normal, Vector3.down) < -0.5f) || !(Mathf.Abs(vector2.y - hit.point.y) < (1.2f * num3))))
                        {
                            break;
                        }
                        // Accepted steps snap vector2 to the ground while point stays on the flat
                        // path, so a 2.5-unit dash tries steps of 1, 1 and 0.5.
                        vector2 = hit.point;
                        f -= num3;
                    }
                    return vector2;
                }
                // A plain move only reaches here when the capsule cast found no obstacle, so dest
                // is returned.
                if (!bDashMove)
                {
                    return dest;
                }
                // Dash after a hit: the whole dash is refused if the padded capsule overlaps
                // geometry at the stopping point, here without the 0.36 lift.
                Vector3 end = vector2 + (Vector3.up * num);
                if (Physics.CheckCapsule(end, end + Vector3.up, num, GroundCheckMask))
                {
                    return src;
                }
                // Otherwise land on ground within 2 units above or below the stopping point; with
                // none found, src is returned.
                if (Physics.Raycast(vector2 + (Vector3.up * 2f), Vector3.down, out hit, 4f, GroundCheckMask))
                {
                    return hit.point;
                }
            }
            return src;
        }

        /// <summary>
        /// isCollide is only ever set to true here, so callers must clear it before the call.
        /// </summary>
        [NoToLuaAttribute]
        public static Vector3 CalcMoveDestFast(Vector3 src, Vector3 dest, float characterRadius, float characterHeight, ref bool isCollide)
        {
            using (new ProfLog("PhysicsUtility.CalcMoveDestFast", new object[0]))
            {
                if (EntityView.GameState != 3)
                {
                    return src;
                }
                dest.y = src.y;
                Vector3 vector = dest - src;
                if (vector.magnitude <= MinCheckDist)
                {
                    return src;
                }
                RaycastHit hit;
                Vector3 start = Vector3.zero;
                Vector3 vector3 = Vector3.zero;
                float num = characterRadius + CapsuleRadiusMud;
                // Without physicsMoving, a hit steeper than about 66 degrees or any overlap of the
                // padded capsule cancels the move.
                if (!EntityView.physicsMoving)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // Sweeps start at src and a quarter of the way along, each covering a
                        // quarter, so only the first half of the path is checked for walls.
                        Vector3 vector4 = src + ((vector * 0.25f) * i);
                        bool flag = Physics.CapsuleCast(vector4 + (Vector3.up * 0.8f), vector4 + (Vector3.up * 1.5f), characterRadius, vector.normalized, out hit, vector.magnitude * 0.25f, EntityView.GroundCheckMask);
                        if (flag && (Vector3.Dot(Vector3.up, hit.normal) <= 0.4f))
                        {
                            isCollide = true;
                            return src;
                        }
                        start = vector4 + (Vector3.up * num);
                        vector3 = start + Vector3.up;
                        if (Physics.CheckCapsule(start, vector3, num, GroundCheckMask))
                        {
                            isCollide = true;
                            return src;
                        }
                    }
                }
                else
                {
                    // With physicsMoving set, a wall hit returns a point half a unit short of the
                    // contact, with no overlap check and no isCollide.
                    for (int j = 0; j < 2; j++)
                    {
                        Vector3 vector5 = (src + ((vector * 0.25f) * j)) - (vector.normalized * 0.5f);
                        bool flag2 = Physics.CapsuleCast(vector5 + (Vector3.up * 0.8f), vector5 + (Vector3.up * 1.5f), characterRadius, vector.normalized, out hit, vector.magnitude * 0.25f, EntityView.GroundCheckMask);
                        if (flag2 && (Vector3.Dot(Vector3.up, hit.normal) <= 0.4f))
                        {
                            return hit.point - (vector.normalized * 0.5f);
                        }
                    }
                }
                Vector3 vector6 = Vector3.zero;
                Vector3 vector7 = src;
                // Each probe is an eighth of the move past the last ground point, so a 4-unit move
                // probes every 0.5 units and height follows the terrain.
                for (int k = 0; k < 8; k++)
                {
                    vector6 = (vector7 + (vector * 0.125f)) + (Vector3.up * ((characterRadius + 0.2f) + 2f));
                    if (!Physics.Raycast(vector6, Vector3.down, out hit, 8f, GroundCheckMask))
                    {
                        // No floor within the first three probes counts as a collision; after that
                        // the move just ends at the last ground point.
                        if (k < 3)
                        {
                            isCollide = true;
                        }
                        return vector7;
                    }
                    float num4 = Vector3.Dot(vector.normalized, hit.normal.normalized);
                    if (num4 < -0.8f)
                    {
                        isCollide = true;
                        return vector7;
                    }
                    vector7 = hit.point;
                }
                return vector7;
            }
        }

        [NoToLuaAttribute]
        public static bool IsLayer(int checklayer, int layermask)
        {
            return !(((1 << checklayer) & layermask) == 0);
        }

        /// <summary>
        /// Adds an EntityID once per hit collider whose own GameObject has an IEntityViewComponent.
        /// dest keeps its height here, and short moves or other game states return null, not an
        /// empty list.
        /// </summary>
        public static List<long> FindLineTargets(Vector3 src, Vector3 dest, int layermask, float characterRadius, float characterHeight)
        {
            using (new ProfLog("PhysicsUtility.FindLineTargets", new object[0]))
            {
                if (EntityView.GameState == 3)
                {
                    Vector3 vector = dest - src;
                    if (vector.magnitude > MinCheckDist)
                    {
                        List<long> list = new List<long>();
                        Vector3 vector2 = src + (Vector3.up * characterHeight);
                        foreach (RaycastHit hit in Physics.CapsuleCastAll(src, vector2, characterRadius, vector.normalized, vector.magnitude, layermask))
                        {
                            IEntityViewComponent component = hit.collider.gameObject.GetComponent<IEntityViewComponent>();
                            if (component != null)
                            {
                                list.Add(component.EntityID);
                            }
                        }
                        return list;
                    }
                }
            }
            return null;
        }
    }
}
