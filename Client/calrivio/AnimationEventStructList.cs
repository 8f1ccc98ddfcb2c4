/*
 * Reads and writes a versioned binary list of animation events, merges edited events into that
 * list, and filters it by clip. A manager keeps one list per asset path. AddEventList fills a list
 * from a TextAsset's bytes through LoadEvents, and FetchEventList either returns the cached list
 * or starts an asynchronous load whose callback adds it. SaveEvents writes the events back in the
 * version 2 layout.
 */
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.FSM.AnimationEvent;
using UnityEngine;

namespace calrivio
{
    public class AnimationEventStructList
    {
        /// <summary>
        /// VERSION is the newest record layout: a higher header stops parsing, and lower versions
        /// read only the fields that their layout has.
        /// </summary>
        public const int VERSION = 2;
        public const int VERSION_1 = 1;
        public const int VERSION_2 = 2;

        public List<AnimationEventStruct> Events = new List<AnimationEventStruct>();

        public void LoadEvents(byte[] bytes)
        {
            var r = ByteBuffer.CreateReader(bytes);
            if (0 == r.Length)
            {
                return;
            }

            // The first int is the layout version; records follow until the reader's position
            // reaches its length.
            var version = r.ReadInt();

            if (version > VERSION)
            {
                return;
            }
            
            while (r.Position < r.Length)
            {
                var evt = new AnimationEventStruct();
                
                if (version >= VERSION_1)
                {
                    evt.event_id = r.ReadInt();
                    evt.anim_name = r.ReadString();
                    evt.frame = r.ReadInt();
                    evt.event_layer = r.ReadInt();
                    evt.func_type = r.ReadInt();
                    evt.flag = r.ReadUInt();
                    evt.Parameter = r.ReadString();
                }

                // Version 2 adds quality_mask after the version 1 fields; a version 1 record keeps
                // the AnimationEventStruct default.
                if (version >= VERSION_2)
                {
                    evt.quality_mask = r.ReadInt();
                }

                // The hash is not stored in the file, so it is derived here for
                // GetEventByClipNameHash.
                evt.animNameHash = Animator.StringToHash(evt.anim_name);

                this.Events.Add(evt);
            }
            
            ByteBuffer.Release(r);
        }

        public byte[] SaveEvents()
        {
            var data = ByteBuffer.CreateWriter();
            
            // The header is always VERSION and every record includes quality_mask, so a loaded
            // version 1 file is saved in the version 2 layout; animNameHash and editor_delete are
            // not written.
            data.WriteInt(VERSION);
            foreach (var evt in Events)
            {
                data.WriteInt(evt.event_id);
                data.WriteString(evt.anim_name);
                data.WriteInt(evt.frame);
                data.WriteInt(evt.event_layer);
                data.WriteInt(evt.func_type);
                data.WriteUInt(evt.flag);
                data.WriteString(evt.Parameter);
                data.WriteInt(evt.quality_mask);
            }
            
            return data.ToBytes();
        }

        /// <summary>
        /// Matches each change on the pair event_id and anim_name. A match replaces the stored
        /// object and recomputes its hash; with no match, the change is appended. A change appended
        /// earlier in the loop can be matched by a later one, so duplicates of one key leave only
        /// the last. RemoveInvalid then drops non-positive ids and editor_delete entries, so a
        /// change with event_id 0 is appended and then removed.
        /// </summary>
        public void UpdateEvents(List<AnimationEventStruct> changes)
        {
            foreach (var change in changes)
            {
                var update = false;
                for (var i = 0; i < Events.Count; ++i)
                {
                    if (change.event_id == Events[i].event_id &&
                        change.anim_name == Events[i].anim_name)
                    {
                        change.animNameHash = Animator.StringToHash(change.anim_name);
                        Events[i] = change;
                        update = true;
                        break;
                    }
                }

                if (!update)
                {
                    Events.Add(change);
                }
            }

            RemoveInvalid(Events);
        }

        public static void RemoveInvalid(List<AnimationEventStruct> events)
        {
            if (events.Count == 0)
            {
                return;
            }
            
            events.RemoveAll((evt) =>
            {
                return evt.event_id <= 0 || evt.editor_delete;
            });
        }

        /// <summary>
        /// Returns a new list, in stored order, of the events whose anim_name equals clipName
        /// exactly; when none match, it returns an empty list, not null.
        /// </summary>
        public List<AnimationEventStruct> GetEventByClipName(string clipName)
        {
            var retData = new List<AnimationEventStruct>();
            
            Events.ForEach((evt) =>
            {
                if (evt.anim_name == clipName)
                {
                    retData.Add(evt);
                }
            });

            return retData;
        }

        public List<AnimationEventStruct> GetEventByClipNameHash(int nameHash)
        {
            var retData = new List<AnimationEventStruct>();

            Events.ForEach((evt) =>
            {
                if (evt.animNameHash == nameHash)
                {
                    retData.Add(evt);
                }
            });

            return retData;
        }
    }
    
    public class AnimationEventStructManager : TSingleton<AnimationEventStructManager>
    {
        public delegate void OnAnimationEventListFetched(string assetPath, AnimationEventStructList list, object ud);

        private Dictionary<string, AnimationEventStructList> EventList = new Dictionary<string, AnimationEventStructList>();

        public AnimationEventStructList AddEventList(string assetPath, TextAsset asset)
        {
            var retData = new AnimationEventStructList();
            // The list is cached before any check, so a null or empty asset still leaves an empty
            // list under this path, and a later FetchEventList returns that list without loading
            // again. An existing entry for the path is replaced.
            EventList[assetPath] = retData;

            if (null == asset)
            {
                calrivioLogUtil.GError("Animation Event File Load FAILED : {0}", assetPath);
                return retData;
            }

            var bytes = asset.bytes;
            if (null == bytes || 0 == bytes.Length)
            {
                Debug.Log("Animation Event File is empty : " + assetPath);
                return retData;
            }

            retData.LoadEvents(bytes);

            if (0 == retData.Events.Count)
            {
                Debug.Log("Animation Event Load Failed : " + assetPath);
            }

            return retData;
        }

        public AnimationEventStructList FindEventList(string assetPath)
        {
            AnimationEventStructList handle;
            EventList.TryGetValue(assetPath, out handle);
            return handle;
        }

        public void FetchEventList(string assetPath, OnAnimationEventListFetched callback, object ud)
        {
            // A cached list, including an empty one from a failed load, goes to the callback
            // synchronously.
            var existObj = Me.FindEventList(assetPath);
            if (null != existObj)
            {
                if (null != callback)
                {
                    callback(assetPath, existObj, ud);
                }

                return;
            }

            // On a miss, the entry is created only inside this callback. A second fetch for the
            // same path made before the load completes therefore also loads, and the later
            // AddEventList replaces the earlier list.
            GResources.LoadAsync(assetPath, typeof(TextAsset),
                (path, asset, ud1) =>
                {
                    asset.Acquire();

                    var newObj = Me.AddEventList(assetPath, asset.GetUnityAsset<TextAsset>());

                    asset.Release();

                    if (null != callback)
                    {
                        callback(path, newObj, ud1);
                    }
                }, ud);
        }
    }
}
