/*
 * Holds the per-entity view properties as public fields and offers three ways to reach them by
 * EntityPropertyID. The first is reflection through FieldInfo entries, which the static
 * constructor maps by matching field names to enum names. The second is generic SetValue/GetValue,
 * and the third is typed switch-based setters and getters that avoid reflection. Setters report
 * whether a value changed but raise no notification; listeners registered with ConnectProperty run
 * only when EmitPropertyValueChanged is called, which CopyProperty does after each copy. Both
 * static tables are arrays indexed by the enum value, so every id used must be below their fixed
 * length of 59.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using LuaInterface;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Instances are reached through IEntityViewComponent.Property in the copy methods.
    /// </summary>
    public sealed class EntityViewProperty
    {
        /// <summary>
        /// A public instance field whose name matches an EntityPropertyID name becomes addressable
        /// by id through m_Properties. Renaming only one side drops the field from SetValue,
        /// GetValue, CopyProperty and DumpInfo, while the typed switch accessors keep using the
        /// field directly.
        /// </summary>
        public string JumpGroundAnim = "";
        public string JumpingAnim = "";
        public int ShadowLevel;
        public int EntityJobType = -1;
        public bool IsDead = false;
        public float EntityRadius = 0.3f;
        public float EntityHeight = 2f;
        public float EntityAlpha = 1f;
        public int EntityType = 0;
        public string EntityFollowPathRequestCode = "";
        public int CampID = 0;
        public int PKMode = 0;
        public int PKAreaName = 0;
        public int TeamID = 0;
        public int ClanID = 0;
        public float MoveSpeed = 0f;
        public float RotateSpeed = 0f;
        public Vector3 HitedSlashColor = Vector3.one;
        public string HitedSlashCurveName = "";
        public bool EntityAreaDetect = false;
        public Vector3 HairColor = Vector3.zero;
        public float ShadowPlaneOffset = 0.08f;
        public int EntityHitedFlag = 0;
        public bool DontSampleHeight = false;
        public bool UsingSkillMoveAnim = false;
        public bool BeForcedSkillMoveAnim = false;
        public long LogicMaster = 0L;
        public long LogicPet = 0L;
        public long ExhibitMaster = 0L;
        public bool DontCullExhibit = false;
        public bool LODSwitchEnabled = false;
        public float NameHeight = 2f;
        public bool JoyStickMoving = false;
        public int AnimOverrideRecordID = 0;
        public int HitFeedbackType = 0;
        public int DodgeMotionCurveID = 0;
        public string DashName = "";
        public string ShowyingName = "";
        public float DashLevelDegree = 0f;
        public float DashPitchDegree = 30f;
        public float DashShowySpeed = 5f;
        public float ShowyGravityFactor = 9.8f;
        public float ShowyVerticalInitSpeed = 0f;
        public float ShowyAccelSpeed = 10f;
        public string RollGroundName = "";
        public float RollGroundDistance = 3f;
        public float RollGroundSpeed = 20f;
        public float RollGroundTotalTime = 2000f;
        public int EntityFollowMode = 0;
        public float RideHeightOffset = 0f;
        public float RiderHeightFactor = 0f;
        public Vector3 EntityPathDestination = Vector3.zero;
        public bool ExhibitIgnoreModelScale = false;
        public bool EnableAnimationBlend = true;
        public int ExhibitQualityLevel = 2;
        public int EntitySubType = 0;
        public long IgnoreHideState = 0L;
        public string ResidualExhibitContextId = "";

        /// <summary>
        /// These are public instance fields too, so the static constructor maps them only if an
        /// enum name matches. DumpInfo prints them on separate lines after the mapped ones, and the
        /// typed accessors have no cases for them.
        /// </summary>
        [NoToLua] public int _AnimAbortCondMask = 0;
        [NoToLua] public int _SkillAdditionalSpeed = 0;
        [NoToLua] public long[] _Followers = null;


        /// <summary>
        /// Adds a listener for one property id. Null handlers are ignored, and the list for an id
        /// is created on first use. Adding the same delegate twice makes it run twice per emit. An
        /// id outside the table throws IndexOutOfRangeException.
        /// </summary>
        public static void ConnectProperty(EntityPropertyID name, Action<IEntityViewComponent> handler)
        {
            if (handler == null)
            {
                return;
            }

            var eventList = PropertyChangedEvents[(int) name];
            if (eventList == null)
            {
                eventList = new List<Action<IEntityViewComponent>>();
                PropertyChangedEvents[(int) name] = eventList;
            }

            eventList.Add(handler);
        }

        /// <summary>
        /// 用于将组件的函数挂到这上面
        /// </summary>
        public static void ConnectProperty<T>(EntityPropertyID name, Action<T> handler) where T : EntityComponent
        {
            if (handler == null)
            {
                return;
            }

            // The wrapper looks up T when the change is emitted, not now, so it also serves
            // components added later. It is skipped whenever the component tests false.
            ConnectProperty(name, entityview =>
            {
                T component = entityview.GetEntityComponent<T>();
                if (component)
                {
                    handler.Invoke(component);
                }
            });
        }


        /// <summary>
        /// Invokes every listener for the id in registration order, with no check that the value
        /// really changed. Callers decide when to emit, for example after a typed setter returned
        /// true.
        /// </summary>
        public static void EmitPropertyValueChanged(IEntityViewComponent owner, EntityPropertyID name)
        {
            var events = PropertyChangedEvents[(int) name];
            if (events == null)
            {
                return;
            }

            for (int i = 0; i < events.Count; i++)
            {
                events[i].Invoke(owner);
            }
        }


        /// <summary>
        /// Static field initializers run before the static constructor body whatever their position
        /// in the source, so both arrays already exist when the constructor fills m_Properties. A
        /// slot stays null until a listener or a field is registered for that id.
        /// </summary>
        private static List<Action<IEntityViewComponent>>[] PropertyChangedEvents =
            new List<Action<IEntityViewComponent>>[59];

        /// <summary>
        /// Indexed by (int)EntityPropertyID. A null slot means no public field has that enum name,
        /// and every reflection-based method then treats the id as unknown. The array is public and
        /// writable, so any code can replace its entries.
        /// </summary>
        public static FieldInfo[] m_Properties =
            new FieldInfo[59];

        static EntityViewProperty()
        {
            // Example: the field MoveSpeed matches the enum name MoveSpeed, so its FieldInfo is
            // stored at m_Properties[(int)EntityPropertyID.MoveSpeed]. A field with no matching
            // enum name is skipped.
            FieldInfo[] fields = typeof(EntityViewProperty).GetFields(BindingFlags.Public | BindingFlags.Instance);
            Type type = typeof(EntityPropertyID);

            string[] names = Enum.GetNames(type);
            for (int i = 0; i < fields.Length; i++)
            {
                var property = fields[i];
                string name = property.Name;
                int idx = Array.IndexOf(names, name);
                if (idx >= 0)
                {
                    // Parsing the name gives the enum value used as the slot index. A matching
                    // enum value of 59 or more would throw here and fail the type initializer, and
                    // every later use of the class would then throw TypeInitializationException.
                    EntityPropertyID protype = (EntityPropertyID) Enum.Parse(type, name);
                    m_Properties[(int) protype] = fields[i];
                }
            }
        }

        /// <summary>
        /// Writes through reflection only when the boxed current value does not Equals the new one,
        /// and returns true when it wrote. Equals on boxed values is type-sensitive, for example a
        /// boxed int never equals a long, so T should be the field's exact type. The current value
        /// must be non-null, because Equals is called on it. An unmapped id returns false and
        /// writes nothing.
        /// </summary>
        public static bool SetValue<T>(EntityViewProperty property, EntityPropertyID field, T value)
        {
            FieldInfo fieldInfo = m_Properties[(int) field];
            if (fieldInfo != null && fieldInfo.GetValue(property).Equals(value) == false)
            {
                fieldInfo.SetValue(property, value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 通过ID获取属性的值，注意类型匹配
        /// </summary>
        public static T GetValue<T>(EntityViewProperty property, EntityPropertyID field)
        {
            // The cast unboxes, so T must match the field's type exactly: GetValue<long> on an int
            // field throws InvalidCastException. An unmapped id silently returns default(T).
            FieldInfo fieldInfo = m_Properties[(int) field];
            if (fieldInfo == null) return default(T);
            return (T) fieldInfo.GetValue(property);
        }


        #region _SetValue()

        /// <summary>
        /// Each overload writes only when the values differ and returns true when it wrote. This
        /// gives the typed setters their changed flag without reflection or boxing.
        /// </summary>
        private static bool _SetValue(ref int pv, int val)
        {
            if (pv == val)
                return false;
            pv = val;
            return true;
        }

        private static bool _SetValue(ref float rv, float val)
        {
            // Float equality is exact, so any tiny difference counts as a change. NaN never equals
            // itself, so setting NaN returns true every time.
            if (rv == val)
                return false;
            rv = val;
            return true;
        }

        private static bool _SetValue(ref string rv, string val)
        {
            // String == compares contents, so an equal but distinct string instance is not treated
            // as a change.
            if (rv == val)
                return false;
            rv = val;
            return true;
        }

        private static bool _SetValue(ref bool rv, bool val)
        {
            if (rv == val)
                return false;
            rv = val;
            return true;
        }

        private static bool _SetValue(ref long rv, long val)
        {
            if (rv == val)
                return false;
            rv = val;
            return true;
        }

        private static bool _SetValue(ref Vector3 rv, Vector3 val)
        {
            // Unity's Vector3 == treats nearly equal vectors as equal, so a very small change
            // returns false and the old value is kept.
            if (rv == val)
                return false;
            rv = val;
            return true;
        }

        #endregion

        /// <summary>
        /// Switches over the int-typed ids and assigns through a ref to the field. Any other id
        /// logs an error and returns false without writing. Example: SetInteger(p,
        /// EntityPropertyID.TeamID, 3) returns false when TeamID is already 3; when TeamID is 0 it
        /// stores 3 and returns true.
        /// </summary>
        public static bool SetInteger(EntityViewProperty prop, EntityPropertyID id, int val)
        {
            switch (id)
            {
                case EntityPropertyID.ShadowLevel:
                    return _SetValue(ref prop.ShadowLevel, val);
                case EntityPropertyID.EntityType:
                    return _SetValue(ref prop.EntityType, val);
                case EntityPropertyID.EntityJobType:
                    return _SetValue(ref prop.EntityJobType, val);
                case EntityPropertyID.CampID:
                    return _SetValue(ref prop.CampID, val);
                case EntityPropertyID.PKMode:
                    return _SetValue(ref prop.PKMode, val);
                case EntityPropertyID.PKAreaName:
                    return _SetValue(ref prop.PKAreaName, val);
                case EntityPropertyID.TeamID:
                    return _SetValue(ref prop.TeamID, val);
                case EntityPropertyID.ClanID:
                    return _SetValue(ref prop.ClanID, val);
                case EntityPropertyID.EntityHitedFlag:
                    return _SetValue(ref prop.EntityHitedFlag, val);
                case EntityPropertyID.AnimOverrideRecordID:
                    return _SetValue(ref prop.AnimOverrideRecordID, val);
                case EntityPropertyID.DodgeMotionCurveID:
                    return _SetValue(ref prop.DodgeMotionCurveID, val);
                case EntityPropertyID.HitFeedbackType:
                    return _SetValue(ref prop.HitFeedbackType, val);
                case EntityPropertyID.EntityFollowMode:
                    return _SetValue(ref prop.EntityFollowMode, val);
                case EntityPropertyID.ExhibitQualityLevel:
                    return _SetValue(ref prop.ExhibitQualityLevel, val);
                case EntityPropertyID.EntitySubType:
                    return _SetValue(ref prop.EntitySubType, val);
                default:
                    Debug.LogError("EntityViewProperty.SetInteger: propery type is not int.");
                    return false;
            }
        }

        /// <summary>
        /// Has the same cases as SetInteger. An unlisted id logs an error and returns 0, which
        /// looks the same as a stored 0.
        /// </summary>
        public static int GetInteger(EntityViewProperty prop, EntityPropertyID id)
        {
            switch (id)
            {
                case EntityPropertyID.ShadowLevel:
                    return prop.ShadowLevel;
                case EntityPropertyID.EntityType:
                    return prop.EntityType;
                case EntityPropertyID.EntityJobType:
                    return prop.EntityJobType;
                case EntityPropertyID.CampID:
                    return prop.CampID;
                case EntityPropertyID.PKMode:
                    return prop.PKMode;
                case EntityPropertyID.PKAreaName:
                    return prop.PKAreaName;
                case EntityPropertyID.TeamID:
                    return prop.TeamID;
                case EntityPropertyID.ClanID:
                    return prop.ClanID;
                case EntityPropertyID.EntityHitedFlag:
                    return prop.EntityHitedFlag;
                case EntityPropertyID.AnimOverrideRecordID:
                    return prop.AnimOverrideRecordID;
                case EntityPropertyID.DodgeMotionCurveID:
                    return prop.DodgeMotionCurveID;
                case EntityPropertyID.HitFeedbackType:
                    return prop.HitFeedbackType;
                case EntityPropertyID.EntityFollowMode:
                    return prop.EntityFollowMode;
                case EntityPropertyID.ExhibitQualityLevel:
                    return prop.ExhibitQualityLevel;
                case EntityPropertyID.EntitySubType:
                    return prop.EntitySubType;
                default:
                    Debug.LogError("EntityViewProperty.GetInteger: propery type is not int.");
                    return 0;
            }
        }

        /// <summary>
        /// Follows the same pattern for float fields. Because values are compared exactly, callers
        /// that emit on true see an event for each distinct float.
        /// </summary>
        public static bool SetFloat(EntityViewProperty prop, EntityPropertyID pid, float val)
        {
            switch (pid)
            {
                case EntityPropertyID.MoveSpeed:
                    return _SetValue(ref prop.MoveSpeed, val);
                case EntityPropertyID.RotateSpeed:
                    return _SetValue(ref prop.RotateSpeed, val);
                case EntityPropertyID.EntityRadius:
                    return _SetValue(ref prop.EntityRadius, val);
                case EntityPropertyID.EntityHeight:
                    return _SetValue(ref prop.EntityHeight, val);
                case EntityPropertyID.EntityAlpha:
                    return _SetValue(ref prop.EntityAlpha, val);
                case EntityPropertyID.ShadowPlaneOffset:
                    return _SetValue(ref prop.ShadowPlaneOffset, val);
                case EntityPropertyID.DashLevelDegree:
                    return _SetValue(ref prop.DashLevelDegree, val);
                case EntityPropertyID.DashPitchDegree:
                    return _SetValue(ref prop.DashPitchDegree, val);
                case EntityPropertyID.DashShowySpeed:
                    return _SetValue(ref prop.DashShowySpeed, val);
                case EntityPropertyID.ShowyGravityFactor:
                    return _SetValue(ref prop.ShowyGravityFactor, val);
                case EntityPropertyID.ShowyVerticalInitSpeed:
                    return _SetValue(ref prop.ShowyVerticalInitSpeed, val);
                case EntityPropertyID.ShowyAccelSpeed:
                    return _SetValue(ref prop.ShowyAccelSpeed, val);
                case EntityPropertyID.RollGroundDistance:
                    return _SetValue(ref prop.RollGroundDistance, val);
                case EntityPropertyID.RollGroundSpeed:
                    return _SetValue(ref prop.RollGroundSpeed, val);
                case EntityPropertyID.RollGroundTotalTime:
                    return _SetValue(ref prop.RollGroundTotalTime, val);
                case EntityPropertyID.RideHeightOffset:
                    return _SetValue(ref prop.RideHeightOffset, val);
                case EntityPropertyID.RiderHeightFactor:
                    return _SetValue(ref prop.RiderHeightFactor, val);
                case EntityPropertyID.NameHeight:
                    return _SetValue(ref prop.NameHeight, val);
                default:
                    Debug.LogError("EntityViewProperty.SetFloat: propery type is not float.");
                    return false;
            }
        }

        /// <summary>
        /// An unlisted id logs an error and returns 0f.
        /// </summary>
        public static float GetFloat(EntityViewProperty prop, EntityPropertyID pid)
        {
            switch (pid)
            {
                case EntityPropertyID.MoveSpeed:
                    return prop.MoveSpeed;
                case EntityPropertyID.RotateSpeed:
                    return prop.RotateSpeed;
                case EntityPropertyID.EntityRadius:
                    return prop.EntityRadius;
                case EntityPropertyID.EntityHeight:
                    return prop.EntityHeight;
                case EntityPropertyID.EntityAlpha:
                    return prop.EntityAlpha;
                case EntityPropertyID.ShadowPlaneOffset:
                    return prop.ShadowPlaneOffset;
                case EntityPropertyID.DashLevelDegree:
                    return prop.DashLevelDegree;
                case EntityPropertyID.DashPitchDegree:
                    return prop.DashPitchDegree;
                case EntityPropertyID.DashShowySpeed:
                    return prop.DashShowySpeed;
                case EntityPropertyID.ShowyGravityFactor:
                    return prop.ShowyGravityFactor;
                case EntityPropertyID.ShowyVerticalInitSpeed:
                    return prop.ShowyVerticalInitSpeed;
                case EntityPropertyID.ShowyAccelSpeed:
                    return prop.ShowyAccelSpeed;
                case EntityPropertyID.RollGroundDistance:
                    return prop.RollGroundDistance;
                case EntityPropertyID.RollGroundSpeed:
                    return prop.RollGroundSpeed;
                case EntityPropertyID.RollGroundTotalTime:
                    return prop.RollGroundTotalTime;
                case EntityPropertyID.RideHeightOffset:
                    return prop.RideHeightOffset;
                case EntityPropertyID.RiderHeightFactor:
                    return prop.RiderHeightFactor;
                case EntityPropertyID.NameHeight:
                    return prop.NameHeight;
                default:
                    Debug.LogError("EntityViewProperty.GetFloat: propery type is not float.");
                    return 0f;
            }
        }

        /// <summary>
        /// No id is listed, so every call logs an error and returns false without writing.
        /// </summary>
        public static bool SetDouble(EntityViewProperty prop, EntityPropertyID pid, double val)
        {
            Debug.LogError("EntityViewProperty.SetDouble: propery type is not double.");
            return false;
        }

        /// <summary>
        /// Every call logs an error and returns 0.
        /// </summary>
        public static double GetDouble(EntityViewProperty prop, EntityPropertyID pid)
        {
            Debug.LogError("EntityViewProperty.GetDouble: propery type is not double.");
            return 0;
        }

        /// <summary>
        /// Handles the string-typed ids. A null value is stored as given, and GetString then
        /// returns null for that id.
        /// </summary>
        public static bool SetString(EntityViewProperty prop, EntityPropertyID pid, string val)
        {
            switch (pid)
            {
                case EntityPropertyID.JumpGroundAnim:
                    return _SetValue(ref prop.JumpGroundAnim, val);
                case EntityPropertyID.JumpingAnim:
                    return _SetValue(ref prop.JumpingAnim, val);
                case EntityPropertyID.EntityFollowPathRequestCode:
                    return _SetValue(ref prop.EntityFollowPathRequestCode, val);
                case EntityPropertyID.HitedSlashCurveName:
                    return _SetValue(ref prop.HitedSlashCurveName, val);
                case EntityPropertyID.DashName:
                    return _SetValue(ref prop.DashName, val);
                case EntityPropertyID.ShowyingName:
                    return _SetValue(ref prop.ShowyingName, val);
                case EntityPropertyID.RollGroundName:
                    return _SetValue(ref prop.RollGroundName, val);
                case EntityPropertyID.ResidualExhibitContextId:
                    return _SetValue(ref prop.ResidualExhibitContextId, val);
                default:
                    Debug.LogError("EntityViewProperty.SetString: propery type is not string.");
                    return false;
            }
        }

        /// <summary>
        /// An unlisted id logs and returns an empty string rather than null.
        /// </summary>
        public static string GetString(EntityViewProperty prop, EntityPropertyID pid)
        {
            switch (pid)
            {
                case EntityPropertyID.JumpGroundAnim:
                    return prop.JumpGroundAnim;
                case EntityPropertyID.JumpingAnim:
                    return prop.JumpingAnim;
                case EntityPropertyID.EntityFollowPathRequestCode:
                    return prop.EntityFollowPathRequestCode;
                case EntityPropertyID.HitedSlashCurveName:
                    return prop.HitedSlashCurveName;
                case EntityPropertyID.DashName:
                    return prop.DashName;
                case EntityPropertyID.ShowyingName:
                    return prop.ShowyingName;
                case EntityPropertyID.RollGroundName:
                    return prop.RollGroundName;
                case EntityPropertyID.ResidualExhibitContextId:
                    return prop.ResidualExhibitContextId;
                default:
                    Debug.LogError("EntityViewProperty.GetString: propery type is not string.");
                    return "";
            }
        }

        /// <summary>
        /// An unlisted id logs and returns false, the same result as a valid call that changed
        /// nothing, so false alone does not show whether the id was accepted.
        /// </summary>
        public static bool SetBool(EntityViewProperty prop, EntityPropertyID pid, bool val)
        {
            switch (pid)
            {
                case EntityPropertyID.IsDead:
                    return _SetValue(ref prop.IsDead, val);
                case EntityPropertyID.EntityAreaDetect:
                    return _SetValue(ref prop.EntityAreaDetect, val);
                case EntityPropertyID.DontSampleHeight:
                    return _SetValue(ref prop.DontSampleHeight, val);
                case EntityPropertyID.UsingSkillMoveAnim:
                    return _SetValue(ref prop.UsingSkillMoveAnim, val);
                case EntityPropertyID.BeForcedSkillMoveAnim:
                    return _SetValue(ref prop.BeForcedSkillMoveAnim, val);
                case EntityPropertyID.DontCullExhibit:
                    return _SetValue(ref prop.DontCullExhibit, val);
                case EntityPropertyID.LODSwitchEnabled:
                    return _SetValue(ref prop.LODSwitchEnabled, val);
                case EntityPropertyID.JoyStickMoving:
                    return _SetValue(ref prop.JoyStickMoving, val);
                case EntityPropertyID.EnableAnimationBlend:
                    return _SetValue(ref prop.EnableAnimationBlend, val);
                case EntityPropertyID.ExhibitIgnoreModelScale:
                    return _SetValue(ref prop.ExhibitIgnoreModelScale, val);
                default:
                    Debug.LogError("EntityViewProperty.SetBool: propery type is not boolean.");
                    return false;
            }
        }

        /// <summary>
        /// An unlisted id logs and returns false, which looks the same as a stored false.
        /// </summary>
        public static bool GetBool(EntityViewProperty prop, EntityPropertyID pid)
        {
            switch (pid)
            {
                case EntityPropertyID.IsDead:
                    return prop.IsDead;
                case EntityPropertyID.EntityAreaDetect:
                    return prop.EntityAreaDetect;
                case EntityPropertyID.DontSampleHeight:
                    return prop.DontSampleHeight;
                case EntityPropertyID.UsingSkillMoveAnim:
                    return prop.UsingSkillMoveAnim;
                case EntityPropertyID.BeForcedSkillMoveAnim:
                    return prop.BeForcedSkillMoveAnim;
                case EntityPropertyID.DontCullExhibit:
                    return prop.DontCullExhibit;
                case EntityPropertyID.LODSwitchEnabled:
                    return prop.LODSwitchEnabled;
                case EntityPropertyID.JoyStickMoving:
                    return prop.JoyStickMoving;
                case EntityPropertyID.EnableAnimationBlend:
                    return prop.EnableAnimationBlend;
                case EntityPropertyID.ExhibitIgnoreModelScale:
                    return prop.ExhibitIgnoreModelScale;
                default:
                    Debug.LogError("EntityViewProperty.GetBool: propery type is not boolean.");
                    return false;
            }
        }

        /// <summary>
        /// Only the three listed long ids are accepted; any other id logs and returns false.
        /// </summary>
        public static bool SetLong(EntityViewProperty prop, EntityPropertyID pid, long val)
        {
            switch (pid)
            {
                case EntityPropertyID.LogicMaster:
                    return _SetValue(ref prop.LogicMaster, val);
                case EntityPropertyID.LogicPet:
                    return _SetValue(ref prop.LogicPet, val);
                case EntityPropertyID.ExhibitMaster:
                    return _SetValue(ref prop.ExhibitMaster, val);
                default:
                    Debug.LogError("EntityViewProperty.SetLong: propery type is not long.");
                    return false;
            }
        }

        /// <summary>
        /// An unlisted id logs and returns 0L.
        /// </summary>
        public static long GetLong(EntityViewProperty prop, EntityPropertyID pid)
        {
            switch (pid)
            {
                case EntityPropertyID.LogicMaster:
                    return prop.LogicMaster;
                case EntityPropertyID.LogicPet:
                    return prop.LogicPet;
                case EntityPropertyID.ExhibitMaster:
                    return prop.ExhibitMaster;
                default:
                    Debug.LogError("EntityViewProperty.GetLong: propery type is not long.");
                    return 0L;
            }
        }

        /// <summary>
        /// Vector3 values are compared with Unity's approximate equality.
        /// </summary>
        public static bool SetVector3(EntityViewProperty prop, EntityPropertyID pid, Vector3 val)
        {
            switch (pid)
            {
                case EntityPropertyID.HitedSlashColor:
                    return _SetValue(ref prop.HitedSlashColor, val);
                case EntityPropertyID.HairColor:
                    return _SetValue(ref prop.HairColor, val);
                case EntityPropertyID.EntityPathDestination:
                    return _SetValue(ref prop.EntityPathDestination, val);
                default:
                    Debug.LogError("EntityViewProperty.SetVector3: propery type is not Vector3.");
                    return false;
            }
        }

        /// <summary>
        /// An unlisted id logs and returns Vector3.zero.
        /// </summary>
        public static Vector3 GetVector3(EntityViewProperty prop, EntityPropertyID pid)
        {
            switch (pid)
            {
                case EntityPropertyID.HitedSlashColor:
                    return prop.HitedSlashColor;
                case EntityPropertyID.HairColor:
                    return prop.HairColor;
                case EntityPropertyID.EntityPathDestination:
                    return prop.EntityPathDestination;
                default:
                    Debug.LogError("EntityViewProperty.GetVector3: propery type is not Vector3.");
                    return Vector3.zero;
            }
        }


        /// <summary>
        /// Copies one mapped field from source.Property to target.Property by reflection, then
        /// always emits the change on the target, even when the values were already equal.
        /// Reference values such as strings are shared, not cloned. An unmapped id returns without
        /// copying or emitting.
        /// </summary>
        public static void CopyProperty(EntityPropertyID property, IEntityViewComponent source, IEntityViewComponent target)
        {
            FieldInfo fieldInfo = m_Properties[(int) property];
            if (fieldInfo == null)
            {
                return;
            }

            fieldInfo.SetValue(target.Property, fieldInfo.GetValue(source.Property));
            EmitPropertyValueChanged(target, property);
        }

        public static void CopyProperties(EntityPropertyID[] properties, IEntityViewComponent source, IEntityViewComponent target)
        {
            // Copies in array order, so listeners for earlier ids run before later ids are copied
            // and may see the target partly updated.
            foreach (var idx in properties)
            {
                CopyProperty(idx, source, target);
            }
        }

        public static void CopyProperties(int[] properties, IEntityViewComponent source, IEntityViewComponent target)
        {
            // Each int is cast to EntityPropertyID without a range check. A value outside the
            // table throws IndexOutOfRangeException partway through, after the earlier ids have
            // already been copied.
            foreach (var idx in properties)
            {
                CopyProperty((EntityPropertyID) idx, source, target);
            }
        }


        /// <summary>
        /// Appends one line per mapped property in id order, then the underscore fields, each
        /// printed by name.
        /// </summary>
        public void DumpInfo(StringBuilder sb)
        {
            sb.AppendLine("EntityViewProperties : ");
            foreach (var info in m_Properties)
            {
                if (info == null) continue;
                sb.Append("  - ");
                sb.Append(info.Name);
                sb.Append(" := ");
                // ToString is called on each value, so every mapped field must be non-null here; a
                // string field set to null would throw.
                sb.AppendLine(info.GetValue(this).ToString());
            }

            sb.AppendLine("  - _AnimAbortCondMask := " + _AnimAbortCondMask);
            sb.AppendLine("  - _SkillAdditionalSpeed := " + _SkillAdditionalSpeed);
            if (_Followers == null || _Followers.Length == 0)
            {
                sb.AppendLine("  - _Followers := []");
            }
            else
            {
                sb.Append("  - _Followers := [");
                // Each element is followed by a comma, so followers 7 and 9 print as   -
                // _Followers := [7,9,]. A null array and an empty one both print [].
                for (int i = 0; i < _Followers.Length; i++)
                {
                    sb.Append(_Followers[i]);
                    sb.Append(",");
                }

                sb.AppendLine("]");
            }
        }
    }
}
