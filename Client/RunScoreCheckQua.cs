/*
 * Benchmarks mesh drawing: Awake builds a sphere mesh with a red material, and Running starts a
 * coroutine that resets the counters, sets the state to 1 and waits. While the state is 1, each
 * Update times batches of DrawMeshNow calls and adds calls per millisecond to the score. After 11
 * frames it writes the result text and sets the state to 2, which releases the coroutine to pass
 * the score and text to the callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RunScoreCheckQua : MonoBehaviour
{
    private float _runScore;

    private string _runResult;

    private int _TotalDrawTimes = 0;

    private long _TotalDrawMilliseconds = 0;

    /// <summary>
    /// 0 is idle, 1 is measuring in Update, and 2 is finished, which ends the wait in RunTest.
    /// </summary>
    private int _State = 0;

    private int _FrameCount = 0;

    private Mesh mesh;

    private Material mat;

    private void Awake()
    {
        gameObject.AddComponent<MeshFilter>();
        gameObject.AddComponent<MeshRenderer>();
        gameObject.AddComponent<DrawOctahedronSphere>();
        GetComponent<DrawOctahedronSphere>().DrawSphere(2, 1f);
        mesh = GetComponent<MeshFilter>().mesh;
        mat = Resources.Load("TestQua") as Material;
        mat.color = Color.red;
        GetComponent<MeshRenderer>().material = mat;
    }
    private void Init()
    {
        _runScore = 0f;
        _runResult = string.Empty;
        _TotalDrawTimes = 0;
        _TotalDrawMilliseconds = 0;
        _State = 0;
        _FrameCount = 0;      
    }

    private void Update()
    {
        Run();
    }

    public void Running(System.Action<float,string> runcallback)
    {
        StartCoroutine(RunTest(runcallback));
    }

    private IEnumerator RunTest(System.Action<float, string> runcallback)
    {
        Init();
        _State = 1;

        yield return new WaitUntil(() => _State == 2);

        runcallback(_runScore,_runResult);
    }
    private void Run()
    {
        if (_State == 1)
        {
            // Binds the material's first pass so the DrawMeshNow calls below render with it.
            mat.SetPass(0);
            int callCount = 0;
            long totalElapsedMs = 0;
            var sw = new System.Diagnostics.Stopwatch();

            // 执行指定的循环次数（必须至少执行 1 次）
            int loopTimes = 1000;

            for (int i = 0; i < loopTimes; i++)
            {
                // The stopwatch is never reset, so ElapsedMilliseconds accumulates over all
                // batches this frame; that is why it is assigned rather than added.
                sw.Start();
 
                for (int i2 = 0; i2 < 100; i2++)
                {
                    Graphics.DrawMeshNow(mesh, new Vector3(0f, 0f, -10000f),Quaternion.identity);
                    callCount++;
                }                
                sw.Stop();
                totalElapsedMs = sw.ElapsedMilliseconds;

                // At 3 ms per batch, this stops after 67 batches: 6,700 calls in 201 ms.
                if (totalElapsedMs>200)
                {
                    break;
                }
            }
            _TotalDrawTimes += callCount;          
            _TotalDrawMilliseconds +=totalElapsedMs; 
            
        // Adds the running ratio of all frames so far each frame, for example 6700/201, about
        // 33.3.
        _runScore += 1f *_TotalDrawTimes/_TotalDrawMilliseconds;

            _FrameCount++;
            // Measurement ends after 11 frames; the report divides the totals by 10 with integer
            // division.
            if (_FrameCount > 10)
            {
                _runResult = string.Format("Draw\u00A0mesh\u00A0time(MS):\u00A0{0},\u00A0draw\u00A0times:\u00A0{1}, \nscore:\u00A0{2}", _TotalDrawMilliseconds / 10, _TotalDrawTimes / 10, (int)_runScore);
                _State = 2;
            }
               
        }
    }
}
