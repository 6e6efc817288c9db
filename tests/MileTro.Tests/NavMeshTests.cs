using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Swift;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace MileTro.Tests
{
    // The navmesh path query (ExtractObj, ExtractGraph, ExtractRectMesh, FindPath, ComputeNearest,
    // PathSmooth, Control) on the mesh shipped in navmesh/, and the Dbvt tree. The mesh is an L-shaped floor
    // (faces 0-7: a bar along x from x 4 to 14, z 0 to 4, and an arm along z from x 4 to 8, z 0 to 10; inner
    // corner (8, 0, 4)) with a patch beside it that joins nothing (faces 8-9, x 0 to 2, z 2 to 4).
    public class NavMeshTests
    {
        static readonly string Dir = Path.Combine(AppContext.BaseDirectory, "navmesh");

        ExtractObj r;
        ExtractGraph g;
        ExtractRectMesh rm;

        public NavMeshTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            r = new ExtractObj(File.ReadAllText(Path.Combine(Dir, "NavMesh.obj")));
            g = new ExtractGraph(File.ReadAllText(Path.Combine(Dir, "Graph.txt")));
            rm = new ExtractRectMesh(File.ReadAllText(Path.Combine(Dir, "RectMesh.txt")));
        }

        // A query as Control's click makes its first one: the source not located yet.
        PathSmooth Query(Vector3 src, Vector3 des)
        {
            PathSmooth.srcisloc = false;
            PathSmooth.moveface = -1;
            return new PathSmooth(ref r, ref g, ref rm, ref src, ref des);
        }

        static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 1e-4f, "expected " + expected + ", got " + actual);
        }

        static void AssertPoints(Vector3[] expected, List<Vector3> actual)
        {
            Assert.Equal(expected.Length, actual.Count);
            for (int i = 0; i < expected.Length; i++)
                AssertNear(expected[i], actual[i]);
        }

        [Fact]
        public void APathInsideOneRegionIsStraight()
        {
            Vector3 src = new Vector3(5, 0, 1), des = new Vector3(13, 0, 3);
            PathSmooth p = Query(src, des);

            AssertPoints(new[] { src, des }, p.breakpoints);
            // It crosses the bar's faces 0, 1, 2, 3 on the straight line.
            Assert.Equal(new[] { 0, 1, 2, 3 }, p.passpointsfaces.ToArray());
            foreach (Vector3 point in p.passpoints)
                Assert.True(Mathf.Abs((point.x - src.x) * (des.z - src.z) - (point.z - src.z) * (des.x - src.x)) < 1e-3f, point + " is off the line");
        }

        [Fact]
        public void AnUnreachableTargetGivesThePathToTheNearestFace()
        {
            // (1, 0, 3) lies on the patch, which no face of the floor joins: the path goes to the nearest
            // point of the floor's face nearest to the patch (face 0, not a face farther along the search).
            PathSmooth p = Query(new Vector3(12, 0, 2), new Vector3(1, 0, 3));

            AssertPoints(new[] { new Vector3(12, 0, 2), new Vector3(4, 0, 3) }, p.breakpoints);
            Assert.Equal(0, PathSmooth.finish);
            Assert.Equal(0, p.passpointsfaces[p.passpointsfaces.Count - 1]);
        }

        [Fact]
        public void AStartOffTheMeshMovesToTheNearestFaceFirst()
        {
            // The start is put on its nearest face before the destination's face is looked up.
            PathSmooth p = Query(new Vector3(10, 0, 9), new Vector3(5, 0, 2));

            AssertPoints(new[] { new Vector3(8, 0, 9), new Vector3(5, 0, 2) }, p.breakpoints);
            Assert.Equal(7, PathSmooth.start);
            Assert.Equal(0, PathSmooth.finish);
        }

        [Fact]
        public void TheShippedGraphIsWhatConstructGraphBuildsFromTheMesh()
        {
            ConstructGraph built = new ConstructGraph(new HalfMesh(r.mesh));

            Assert.Equal(g.distance, built.distance);
            Assert.Equal(g.centerpoints, built.centerpoints);
            Assert.Equal(g.joinedgeid1, built.joinedgeid1);
            Assert.Equal(g.joinedgeid2, built.joinedgeid2);
            Assert.Equal(g.Joinface.Count, built.Joinface.Count);
            foreach (KeyValuePair<int, List<int>> entry in built.Joinface)
                Assert.Equal(entry.Value, g.Joinface[entry.Key]);
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1 }, g.cluster.ToArray());
        }

        static void Click(float x, float y)
        {
            Input.SetMousePosition(new Vector3(x, y, 0));
            Input.SetMouseButton(0, true);
            PlayerLoop.RunFrame(1f / 30f);
            Input.SetMouseButton(0, false);
            PlayerLoop.RunFrame(1f / 30f);
        }

        [Fact]
        public void ControlReadsTheMeshAndWalksThePathOfAClick()
        {
            string dataPath = Application.dataPath;
            PlayerLoop.Reset();
            try
            {
                Application.dataPath = Dir;
                Screen.SetResolution(1080, 1920, false);
                PathSmooth.srcisloc = false;
                PathSmooth.moveface = -1;
                Object.Instantiate(Resources.Load<GameObject>("Views/ControlScene")).name = "Control";
                PlayerLoop.RunFrame(1f / 30f);

                // The camera looks down at the floor, 50 pixels a unit: the "read" button sits in the top left,
                // and pixel (350, 450) is the floor at (7, 0, 9).
                Click(10, 1910);
                Click(350, 450);

                string[] lines = Gizmos.Repaint();
                Assert.Contains(Color.black + " (12.0, 0.0, 2.0) (8.0, 0.0, 4.0)", lines);
                Assert.Contains(Color.black + " (8.0, 0.0, 4.0) (7.0, 0.0, 9.0)", lines);
                Assert.Equal(3, PathSmooth.start);
                Assert.Equal(7, PathSmooth.finish);
                for (int i = 0; i < 60; i++)
                    PlayerLoop.RunFrame(1f / 30f);
                AssertNear(new Vector3(7, 0, 9), GameObject.Find("Control/Player").transform.position);
            }
            finally
            {
                PlayerLoop.Reset();
                Application.dataPath = dataPath;
            }
        }

        static Volume Box(float x0, float y0, float z0, float x1, float y1, float z1)
        {
            Float3 min = Float3.New(x0, y0, z0);
            Float3 max = Float3.New(x1, y1, z1);
            return new Volume(ref min, ref max);
        }

        static List<object> Data(List<DbvtNode> nodes)
        {
            return nodes.ConvertAll(n => n.data);
        }

        [Fact]
        public void DbvtInsertsUpdatesAndSelects()
        {
            Dbvt tree = new Dbvt();
            DbvtNode a = tree.Insert("a", Box(0, 0, 0, 1, 1, 1), StatusType.Dynamic);
            DbvtNode b = tree.Insert("b", Box(5, 0, 5, 6, 1, 6), StatusType.Dynamic);
            tree.Insert("c", Box(10, 0, 0, 11, 1, 1), StatusType.Static);
            tree.Insert("d", Box(0, 0, 10, 1, 1, 11), StatusType.Static);

            Assert.Equal(new object[] { "a" }, Data(tree.Select(Box(0.5f, 0, 0.5f, 2, 1, 2))));
            // Touching counts; the dynamic tree comes before the static one.
            Assert.Equal(new object[] { "b", "c" }, Data(tree.Select(Box(6, 0, 1, 10, 1, 5))));
            Assert.Empty(tree.Select(Box(2, 0, 2, 4, 1, 4)));
            Assert.Same(a, tree.SelectNearest(Box(-1, 0, -1, 10.5f, 1, 0.5f)));

            tree.UpdateLeaf(a, Box(20, 0, 20, 21, 1, 21));
            Assert.Empty(tree.Select(Box(0, 0, 0, 1, 1, 1)));
            Assert.Equal(new object[] { "a" }, Data(tree.Select(Box(20.5f, 0, 20.5f, 22, 1, 22))));

            tree.Remove(b);
            Assert.Equal(new object[] { "b" }, Data(tree.Select(Box(5, 0, 5, 6, 1, 6))));
            tree.UpdateAll();
            Assert.Empty(tree.Select(Box(5, 0, 5, 6, 1, 6)));
            Assert.Equal(3, tree.Select(Box(-100, -100, -100, 100, 100, 100)).Count);
        }

        [Fact]
        public void UpdateAllRefitsTheTreeAroundALeafThatMoved()
        {
            // The boxes above a moved leaf are refitted to its new place.
            Dbvt tree = new Dbvt();
            DbvtNode a = tree.Insert("a", Box(0, 0, 0, 1, 1, 1), StatusType.Dynamic);
            tree.Insert("b", Box(2, 0, 0, 3, 1, 1), StatusType.Dynamic);
            tree.Insert("c", Box(4, 0, 0, 5, 1, 1), StatusType.Dynamic);

            a.volume = Box(20, 0, 0, 21, 1, 1);
            tree.Update(a);
            tree.UpdateAll();

            Assert.Equal(new object[] { "a" }, Data(tree.Select(Box(19.5f, 0, 0, 20.5f, 1, 1))));
            Assert.Empty(tree.Select(Box(0, 0, 0, 1, 1, 1)));
        }
    }
}
