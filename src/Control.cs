/*
 * Test driver for navigation-mesh pathfinding. A GUI button loads three text files from the data
 * folder into mesh, graph and grid objects. A left click on the Default layer then runs PathSmooth
 * from this object's position to the hit point. Update walks the object along the returned points
 * one straight segment at a time, at constant speed. Before each segment starts, the target
 * point's face is written to the static PathSmooth.moveface, which PathSmooth reads as the start
 * face of the next search. Gizmos draw passpoints in red and breakpoints in black.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;

public class Control : MonoBehaviour
{
    /// <summary>
    /// Interpolation fraction of the current segment, progress divided by its length; 1 or more
    /// means the segment is finished.
    /// </summary>
    private float tn = 1f;
    private int LayerGround;
    //网格信息类
    private ExtractObj r;
    
    //连通图类
    private ExtractGraph g;
    //正方格子
    private ExtractRectMesh rm;
    private PathSmooth p;

    private List<Vector3> paths;
    private Transform trans;
    private Vector3 startPos;
    private Vector3 endPos;
    private bool isInRun;
    /// <summary>
    /// World units per second along a segment; a 50-unit segment takes 50 / 100 = 0.5 s.
    /// </summary>
    private const float speed = 100;
    private float progress = 0;
    // Use this for initialization
    void Start()
    {
        trans = transform;
        LayerGround = LayerMask.NameToLayer("Default");
    }

    /// <summary>
    /// Reads the whole file as text; File.Open with FileMode.Open throws if the file does not
    /// exist.
    /// </summary>
    private string ReadFile(string path)
    {
        using (FileStream fileStream = File.Open(path, FileMode.Open))
        {
            using (StreamReader stream = new StreamReader(fileStream))
            {
                string result = stream.ReadToEnd();
                fileStream.Close();
                return result;
            }
        }
    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(0, 0, 150, 30), "read"))
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            string path1 = Application.dataPath +  "/NavMesh.obj";
            string path2 = Application.dataPath + "/Graph.txt";
            string path3 = Application.dataPath + "/RectMesh.txt";
            // r, g and rm are assigned only here and passed straight into PathSmooth on a click,
            // so this button must be pressed before the first click.
            r = new ExtractObj(ReadFile(path1));
            g = new ExtractGraph(ReadFile(path2));
            rm = new ExtractRectMesh(ReadFile(path3));
            stopwatch.Stop();
            TimeSpan timespan = stopwatch.Elapsed;      //获取当前实例测量得出的总时间
            UnityEngine.Debug.Log("读文件花费" + timespan.TotalMilliseconds + "ms");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // 1 << LayerGround turns the layer index into a mask bit, so only colliders on the
            // Default layer are hit.
            if (Physics.Raycast(ray, out hit, float.MaxValue, 1 << LayerGround))
            {
                Vector3 start = trans.position;
                Vector3 end = hit.point;
                Stopwatch stopwatch = new Stopwatch(); //定义一个Stopwath对象 //根据Stopwath对象的状态 决定是开始计时还是停止计时
                stopwatch.Start(); //开始或继续测量某个时间间隔的运行时间。 
                // PathSmooth does all its work in its constructor, so this timing covers location,
                // search and smoothing together.
                p = new PathSmooth(ref r, ref g, ref rm, ref start, ref end);

                stopwatch.Stop(); // 停止测量某一时间间隔经过的时间 

                TimeSpan timespan = stopwatch.Elapsed;      //获取当前实例测量得出的总时间
                UnityEngine.Debug.Log("寻路总花费" + timespan.TotalMilliseconds + "ms");
                if (p != null && p.passpoints.Count > 0)
                {
                    // paths refers to the same list as p.passpoints, so the RemoveAt calls below
                    // also shorten what OnDrawGizmos draws.
                    paths = p.passpoints;
                    // Clearing isInRun drops any segment in progress, so the branch below starts
                    // the new path in this same frame from the current position.
                    isInRun = false;
                }
            }
        }
        if (isInRun)//沿着路径移动
        {
            this.progress += UnityEngine.Time.deltaTime * speed;
            var distance = Vector3.Distance(this.endPos, this.startPos); // 包括Y轴的确切距离
            this.tn = progress / distance; // 求得作用于我位置的影响比率
            // Vector3.Lerp clamps tn to 0..1, so overshooting in the last frame lands exactly on
            // endPos.
            trans.position = Vector3.Lerp(this.startPos, this.endPos, this.tn);//根据比率，用插值的方式更新位置(不断靠近目标点) 
            if (this.tn >= 1f)//跳转到设定的目标点
            {
                isInRun = false;
            }
        }
        else if (paths != null && paths.Count > 0 && p.passpointsfaces.Count>0)
        {
            startPos = trans.position;
            endPos = paths[0];//每次移动，更新角色的下一个目标点的位置
            paths.RemoveAt(0); //移除 电脑寻路点列表的第一个点 
            PathSmooth.moveface = p.passpointsfaces[0];
            p.passpointsfaces.RemoveAt(0);
            progress = 0;
            isInRun = true;
        }
    }

    void OnDrawGizmos()
    {
        if (p != null && p.passpoints.Count > 1)
        {
            Color color = Gizmos.color;
            Gizmos.color = Color.red;
            for (int i = 1; i < p.passpoints.Count; i++)
            {
                Gizmos.DrawLine(p.passpoints[i - 1], p.passpoints[i]);
            }
        }
        if (p!= null && p.breakpoints != null && p.breakpoints.Count > 1)
        {
            Gizmos.color = Color.black;
            for (int i = 1; i < p.breakpoints.Count; i++)
            {
                Gizmos.DrawLine(p.breakpoints[i - 1], p.breakpoints[i]);
            }
        }
    }
}
