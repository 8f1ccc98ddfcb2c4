/*
 * Tracks one extraction and parse of an archive entry so a coroutine can yield on it. Execute
 * moves through the steps decompressing, parsing and done, storing each with Interlocked.Exchange,
 * and keepWaiting stays true until the done step. progress maps the steps to thirds; for example,
 * parsing gives 2/3. Only entries ending in ".prefab" are parsed; any other entry finishes with no
 * mapper.
 */
using System;
using UnityEngine;
using calrivio.UnityObjectSystem;

namespace calrivio
{
    public sealed class AssetUOSBundleRequest : CustomYieldInstruction
    {
        private enum ExecuteStep
        {
            StepNone = 0,
            StepDecompressing,
            StepParsing,
            StepDone
        }

        private readonly AssetUOSBundleObject m_bundleObject;
        private readonly string m_assetPath;
        private int m_isDoneValue = (int)ExecuteStep.StepNone;
        private IUnityAssetMapper m_AssetMapper = null;

        public string assetPath { get { return m_assetPath; } }

        /// <summary>
        /// Null until done, and also null after a missing entry, a failed parse or an exception.
        /// </summary>
        public IUnityAssetMapper assetMapper
        {
            get
            {
                if (!isDone)
                {
                    return null;
                }
                return m_AssetMapper;
            }
        }

        public override bool keepWaiting { get { return !isDone; } }

        public bool isDone { get { return m_isDoneValue == (int)ExecuteStep.StepDone; } }

        public float progress { get { return m_isDoneValue / (float)(int)ExecuteStep.StepDone; } }

        public AssetUOSBundleRequest(AssetUOSBundleObject bundleObject, string assetPath)
        {
            m_bundleObject = bundleObject;
            m_assetPath = assetPath;
        }

        private void SetDone()
        {
            System.Threading.Interlocked.Exchange(ref m_isDoneValue, (int)ExecuteStep.StepDone);
        }

        public void Execute()
        {
            m_AssetMapper = null;

            System.Threading.Interlocked.Exchange(ref m_isDoneValue, (int)ExecuteStep.StepDecompressing);

            byte[] asset = null;
            try
            {
                asset = m_bundleObject.ExtractAssetBuffer(m_assetPath);
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }

            // A missing entry or an extraction exception ends the request as done with no mapper.
            if (null == asset)
            {
                SetDone();
                return;
            }

            System.Threading.Interlocked.Exchange(ref m_isDoneValue, (int)ExecuteStep.StepParsing);

            if (m_assetPath.EndsWith(".prefab"))
            {
                UnityPrefabMapper prefabMapper = new UnityPrefabMapper();
                try
                {
                    // The mapper is stored only when ReadFromBuffer reports success, and it is
                    // stored before SetDone.
                    if (prefabMapper.ReadFromBuffer(asset, 0, asset.Length))
                    {
                        m_AssetMapper = prefabMapper;
                    }
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }

            asset = null;
            SetDone();
        }
    }
}
