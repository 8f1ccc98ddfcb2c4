/*
 * Counts what is reachable from the loaded Unity objects, from the fields of each live
 * MonoBehaviour and from the static fields of this assembly's types, and writes the counts as a
 * CSV file. Each count is kept per element type and per owner path. DumpMemory clears the shared
 * _RefData and _SeenObjects, then passes every root to WalkField, which recurses through WalkField
 * and WalkElement; both add their counts through Record. Once an object is in _SeenObjects it is
 * not walked again, so cycles end and a shared object is credited to the first path that reaches
 * it. The last step totals each type, sorts types and paths by count in descending order, and
 * writes a timestamped file.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using calrivio;
using UnityEngine;

public static class CalrivioHeapDump
{
    /// <summary>
    /// Maps each type to its cleaned owner paths, and each path to the count accumulated under it.
    /// </summary>
    private static Dictionary<Type, Dictionary<string, int>> _RefData = new Dictionary<Type, Dictionary<string, int>>(3000);

    /// <summary>
    /// Uses default equality, so two strings with the same text count as one entry, as do two boxed
    /// structs with equal fields.
    /// </summary>
    private static HashSet<object> _SeenObjects = new HashSet<object>();

    /// <summary>
    /// Strips clone and index suffixes so copies merge under one path: "Enemy (3)(Clone)" loses
    /// "(Clone)", then " (3)" goes to the regex and the trim, leaving "Enemy".
    /// </summary>
    private static void Record(Type type, string _ref, int count)
    {
        _ref = _ref.Replace("(Clone)", string.Empty);
        _ref = Regex.Replace(_ref, @"\(\d+\)", String.Empty);
        _ref = _ref.Trim();

        Dictionary<string, int> subRef = null;
        // Also handles a key that is present but holds null, so subRef is never null after this
        // step.
        if (!_RefData.TryGetValue(type, out subRef) || null == subRef)
        {
            subRef = new Dictionary<string, int>();
            _RefData[type] = subRef;
        }

        int refCount = 0;
        // For a new path TryGetValue leaves refCount at 0, so the first call stores count
        // unchanged and later calls add to it.
        subRef.TryGetValue(_ref, out refCount);
        refCount += count;
        subRef[_ref] = refCount;
    }

    /// <summary>
    /// Walks a value found inside an array or collection; ownerName is the path prefix that any
    /// counts found below it are recorded under.
    /// </summary>
    private static void WalkElement(object elem, string ownerName)
    {
        if (null == elem)
        {
            return;
        }

        Type elemType = elem.GetType();
        // Strings met as container elements are skipped, not recorded; WalkField records strings
        // that sit directly in fields.
        if (elemType.IsPrimitive || typeof(string) == elemType)
        {
            return;
        }

        if (elemType.IsSubclassOf(typeof(Delegate)))
        {
            return;
        }

        if (elemType.ContainsGenericParameters)
        {
            return;
        }        

        // The seen check comes after the filters, so primitives, strings and delegates never enter
        // the set.
        if (_SeenObjects.Contains(elem))
        {
            return;
        }

        _SeenObjects.Add(elem);

        Array array = elem as Array;
        if (null != array)
        {
            if (0 == array.Length)
            {
                return;
            }

            Type subType = elemType.GetElementType();
            // Records the array's element type once with the array length, e.g. a 5-element
            // Vector3[] adds 5 to Vector3 under "owner.[]", before walking each element.
            Record(subType, ownerName + ".[]", array.Length);

            foreach (object o in array)
            {
                WalkElement(o, ownerName + ".[array]");
            }

            return;
        }

        // Lets through classes and sequential-layout value types (C# structs by default); other
        // value types stop here.
        if (!elemType.IsClass && !elemType.IsLayoutSequential)
        {
            return;
        }

        // An empty collection returns before any Record call, so it leaves no row. Generic
        // arguments here come from the runtime type.
        if (elemType.IsClass && elem is ICollection)
        {
            ICollection ele = elem as ICollection;
            if (0 == ele.Count)
            {
                return;
            }

            Type[] types = elemType.GetGenericArguments();
            if (elem is IDictionary)
            {
                IDictionary dictionary = elem as IDictionary;
                var etor = dictionary.GetEnumerator();

                if (dictionary is Hashtable)
                {
                    Record(typeof(Hashtable), ownerName + ".[hashtable]", ele.Count);
                }
                else
                {
                    // A non-Hashtable dictionary whose runtime type lacks two generic arguments
                    // has its keys and values recorded under object.
                    Record(types.Length > 1 ? types[0] : typeof(object), ownerName + ".[keys]", ele.Count);
                    Record(types.Length > 1 ? types[1] : typeof(object), ownerName + ".[values]", ele.Count);
                }

                while (etor.MoveNext())
                {
                    WalkElement(etor.Key, ownerName + ".key");
                    WalkElement(etor.Value, ownerName + ".value");
                }

                return;
            }
            else
            {
                if (0 == types.Length)
                {
                    Record(typeof(object), ownerName + ".[collection]", ele.Count);
                }
                else
                {
                    Record(types[0], ownerName + ".[collection]", ele.Count);
                }
                foreach (var o in ele)
                {
                    // Elements are walked with an empty owner, so a nested array records under
                    // ".[]" rather than under this collection's path.
                    WalkElement(o, string.Empty);
                }

                return;                
            }            
        }

        // For a plain object the path restarts at its runtime type name instead of extending
        // ownerName.
        FieldInfo[] fields = elemType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

        foreach (var field in fields)
        {
            WalkField(field, elemType.Name, elem);
        }
    }

    /// <summary>
    /// Reads the field from owner, which DumpMemory passes as null for static fields. The delegate
    /// and generic checks use the declared field type; the later checks use the runtime value.
    /// </summary>
    private static void WalkField(FieldInfo field, string ownerName, object owner)
    {
        if (field.FieldType.IsSubclassOf(typeof(Delegate)))
        {
            return;
        }

        if (field.FieldType.ContainsGenericParameters)
        {
            return;
        }

        object value = field.GetValue(owner);
        if (null == value)
        {
            return;
        }

        Type valueType = value.GetType();
        if (valueType.IsPrimitive)
        {
            return;
        }

        if (_SeenObjects.Contains(value))
        {
            return;
        }

        // A string is added to the seen set before it is recorded, so a second field holding an
        // equal string adds nothing.
        _SeenObjects.Add(value);

        if (value is string)
        {
            // Each string field counts 1 under "Owner.field".
            Record(typeof(string), ownerName + "." + field.Name, 1);
            return;
        }

        Array array = value as Array;
        if (null != array)
        {
            if (0 == array.Length)
            {
                return;
            }

            // The element type comes from the declared field type; a field declared as object or
            // Array holding an array falls back to the runtime array type.
            Type subType = field.FieldType.GetElementType() ?? valueType.GetElementType();
            Record(subType, ownerName + "." + field.Name + "[]", array.Length);

            foreach (object o in array)
            {
                WalkElement(o, ownerName + "." + field.Name + "[array]");
            }

            return;
        }

        if (valueType.IsClass && value is ICollection)
        {
            ICollection ele = value as ICollection;
            if (0 == ele.Count)
            {
                return;
            }

            // Generic arguments come from the declared field type, so a field typed as an
            // interface or base class may give too few; keys and values then fall under object.
            Type[] types = field.FieldType.GetGenericArguments();
            if (value is IDictionary)
            {
                IDictionary dictionary = value as IDictionary;
                var etor = dictionary.GetEnumerator();

                if (dictionary is Hashtable)
                {
                    Record(typeof(Hashtable), ownerName + "." + field.Name + "[hashtable]", ele.Count);
                }
                else
                {
                    Record(types.Length > 1 ? types[0] : typeof(object), ownerName + "." + field.Name + "[keys]", ele.Count);
                    Record(types.Length > 1 ? types[1] : typeof(object), ownerName + "." + field.Name + "[values]", ele.Count);
                }

                while (etor.MoveNext())
                {
                    WalkElement(etor.Key, ownerName + ".key");
                    WalkElement(etor.Value, ownerName + ".value");
                }                

                return;
            }
            else
            {
                if (0 == types.Length)
                {
                    Record(typeof(object), ownerName + "." + field.Name + "[collection]", ele.Count);
                }
                else
                {
                    Record(types[0], ownerName + "." + field.Name + "[collection]", ele.Count);
                }
                foreach (var o in ele)
                {
                    WalkElement(o, string.Empty);
                }
                return;                
            }
        }

        // Any other object, including a boxed struct, recurses into all of its instance fields,
        // named by the runtime type.
        FieldInfo[] fields = valueType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (var f in fields)
        {
            WalkField(f, valueType.Name, value);
        }
    }

    public static void DumpMemory()
    {
        // Both shared collections are cleared first, so each dump starts from empty counts and an
        // empty seen set.
        _RefData.Clear();
        _SeenObjects.Clear();

        Type[] types = typeof(CalrivioHeapDump).Assembly.GetTypes();

        MonoBehaviour[] behaviours = GameObject.FindObjectsOfType<MonoBehaviour>();

        // Loaded Unity objects other than MonoBehaviours are counted once each under their object
        // name. MonoBehaviours are handled in the next loop.
        foreach (var o in GameObject.FindObjectsOfType<UnityEngine.Object>())
        {
            if (o is MonoBehaviour)
            {
                continue;
            }

            if (_SeenObjects.Contains(o))
            {
                continue;
            }
            _SeenObjects.Add(o);

            Type type = o.GetType();
            Record(type, o.name, 1);
        }

        // Walks each behaviour's instance fields under its type name, then counts the behaviour
        // once under its GameObject name. Behaviours are not put into _SeenObjects here.
        for ( int i = 0; i < behaviours.Length; i++ )
        {
            MonoBehaviour mb = behaviours[i];
            Type type = mb.GetType();

            FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var field in fields)
            {
                WalkField(field, type.Name, mb);
            }

            Record( type, mb.gameObject.name, 1 );
        }

        for (int i = 0; i < types.Length; i++)
        {
            Type type = types[i];

            // Skipping this class keeps the walk out of its own _RefData and _SeenObjects.
            if (type == typeof(CalrivioHeapDump) || type.ContainsGenericParameters)
            {
                continue;
            }

            if (type.IsEnum || type.IsPrimitive || type.IsSubclassOf(typeof(Delegate)) )
            {
                continue;
            }           

            var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            for (int j = 0; j < fields.Length; j++)
            {
                try
                {
                    WalkField(fields[j], type.Name, null);
                }
                catch (InvalidOperationException iopex)
                {
                    Debug.LogException(iopex);
                }
            }

            // GetFields with BindingFlags.Static does not return statics declared on a base class,
            // so statics of a generic base are read here and credited to the derived type's name.
            if (null != type.BaseType && type.BaseType.IsGenericType)
            {
                fields = type.BaseType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                for (int j = 0; j < fields.Length; j++)
                {
                    try
                    {
                        WalkField(fields[j], type.Name, null);
                    }
                    catch (InvalidOperationException iopex)
                    {
                        Debug.LogException(iopex);
                    }
                }
            }
        }

        List<TypeRefSortData> tsds;
        {
            List<TypeRefSortData> sortDatas = new List<TypeRefSortData>();
            foreach (var kvp in _RefData)
            {
                TypeRefSortData tsd = new TypeRefSortData();
                tsd.type = kvp.Key;
                // A type's total is the sum of its path counts: Texture2D with {"UI":3,"Icon":5}
                // gets refCount 8 and RefList [Icon 5, UI 3].
                foreach (var ref_kvp in kvp.Value)
                {
                    tsd.refCount += ref_kvp.Value;
                    tsd.RefList.Add(ref_kvp);
                }
                tsd.RefList.Sort((l, r) =>
                {
                    return r.Value.CompareTo(l.Value);
                });
                sortDatas.Add(tsd);
            }
            tsds = sortDatas;

            tsds.Sort((l, r) =>
            {
                return r.refCount.CompareTo(l.refCount);
            });
        }

        {
            StringBuilder sb = new StringBuilder();
            // Each type gives one row "Name,,total", followed by one row ",path,count" for each of
            // its paths.
            sb.AppendLine("TypeName,Ref,RefCount");
            for ( int i = 0; i < tsds.Count;i++)
            {
                TypeRefSortData data = tsds[i];
                sb.AppendLine(data.type.Name + ",," + data.refCount);
                for (int j=0;j < data.RefList.Count;j++)
                {
                    var r = data.RefList[j];
                    sb.AppendLine("," + r.Key + "," + r.Value);
                }
            }

            System.DateTime time = System.DateTime.Now;

            // The name has the form yyyyMMdd_HHmmss_heapdump.csv in local time, so dumps taken in
            // the same second share a name.
            string strPath = string.Format("{0:0000}{1:00}{2:00}_{3:00}{4:00}{5:00}_heapdump.csv", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            // The folder and file name are joined with no separator added, so LogFolder has to end
            // with one.
            System.IO.File.WriteAllText(calrivioLogUtil.LogFolder + strPath, sb.ToString());
        }
    }

    /// <summary>
    /// Holds one type's total together with its paths, sorted by count before the CSV is written.
    /// </summary>
    class TypeRefSortData
    {
        public Type type;
        public int refCount;
        public List<KeyValuePair<string, int>> RefList = new List<KeyValuePair<string, int>>();
    }
}
