/*
 * A dynamic bounding volume tree of axis-aligned boxes that keeps two separate trees, one for
 * Dynamic leaves and one for Static leaves. Insert places a new leaf next to the existing leaf
 * with the closest box and then widens the ancestor boxes. Remove and Update only queue nodes;
 * UpdateAll later removes the queued leaves and re-inserts the changed ones. Select and
 * SelectNearest walk both trees for leaves whose boxes intersect a query box. Volume supplies the
 * box arithmetic, and Program holds one shared tree for queries by six coordinates.
 */
using System.Collections.Generic;
using Swift;



/// <summary>
/// Tree node: a leaf carries data and a box, while an internal node has null data and exactly two
/// children whose merged box it stores.
/// </summary>
public class DbvtNode
{

    public Volume volume;
    public DbvtNode parent;
    public DbvtNode[] childs;
    public object data;
    /// <summary>
    /// Stage picks which root (droot or sroot) the node belongs to; it defaults to Dynamic.
    /// </summary>
    public StatusType stage;
	
	public DbvtNode()
	{
        volume = null;
        parent = null;
        childs = new DbvtNode[2];
        data = null;
        stage = StatusType.Dynamic;
	}

    /// <summary>
    /// Leaf status depends only on data, so Insert needs non-null data: a null-data node counts as
    /// internal and its null children would be followed.
    /// </summary>
    public bool IsLeaf()
    {
        return data != null;
    }

    public bool IsInternal()
    {
        return !IsLeaf();
    }

    /// <summary>
    /// Needs a non-null parent; any node that is not the parent's second child is reported as 0.
    /// </summary>
    public int IndexOf()
    {
        return parent.childs[1] == this ? 1 : 0;
    }
}
public class Dbvt
{
    /// <summary>
    /// Roots of the static and dynamic trees; each is null while its tree is empty.
    /// </summary>
    DbvtNode sroot;
    DbvtNode droot;
    /// <summary>
    /// Pending removals and pending refits, applied and cleared in UpdateAll.
    /// </summary>
    List<DbvtNode> free;
    List<DbvtNode> dirty;
    /// <summary>
    /// Incremented for each leaf created; nothing shown decrements it.
    /// </summary>
    int leaves;

    public Dbvt()
    {
        sroot = null;
        droot = null;
        free = new List<DbvtNode>();
        dirty = new List<DbvtNode>();
        leaves = 0;
    }

    DbvtNode CreateNode(DbvtNode parent, object data)
    {
        DbvtNode node = new DbvtNode();
        node.parent = parent;
        node.data = data;
        node.childs[0] = null;
        node.childs[1] = null;
        if (data != null)
        {
            ++leaves;
        }
        return node;
    }

    /// <summary>
    /// root may be any subtree node, not only a tree root; RemoveLeaf's return value is passed here
    /// so re-insertion starts near where the leaf was.
    /// </summary>
    void InsertLeaf(DbvtNode root, DbvtNode leaf)
    {
        if (root == null)
        {
            if (leaf.stage == StatusType.Dynamic)
                droot = leaf;
            if (leaf.stage == StatusType.Static)
                sroot = leaf;
            leaf.parent = null;
            return;
        }
        while (!root.IsLeaf())
        {
            // Descend toward the child whose box centre is closer (Volume.Select), until a leaf is
            // reached.
            root = root.childs[Volume.Select(leaf.volume, root.childs[0].volume, root.childs[1].volume)];
        }

        DbvtNode prev = root.parent;
        // The found leaf and the new leaf become siblings under a new internal node that takes the
        // found leaf's old place.
        DbvtNode internalnode = CreateNode(prev, null);
        internalnode.volume = Volume.Merge(leaf.volume, root.volume);
        if (prev == null)
        {
            if (leaf.stage == StatusType.Dynamic)
                droot = internalnode;
            if (leaf.stage == StatusType.Static)
                sroot = internalnode;
        }
        else
            prev.childs[root.IndexOf()] = internalnode;

        internalnode.childs[0] = root;
        internalnode.childs[1] = leaf;
        root.parent = internalnode;
        leaf.parent = internalnode;
        
        while (prev != null)
        {
            // Refitting climbs only while an ancestor's box fails to contain the grown box below
            // it; once one contains it, every box above is already large enough.
            if (!Volume.Contain(prev.volume, internalnode.volume))
            {
                prev.volume = Volume.Merge(prev.childs[0].volume, prev.childs[1].volume);
            }
            else
                break;
            internalnode = prev;
            prev = internalnode.parent;
        }
    }

    /// <summary>
    /// Detaches leaf by promoting its sibling into the parent's slot. It returns the lowest
    /// ancestor whose box did not change, or the root. It returns null when the leaf was the whole
    /// tree.
    /// </summary>
    public DbvtNode RemoveLeaf(DbvtNode leaf)
    {
        DbvtNode root = leaf.stage == StatusType.Dynamic ? droot : sroot;
        DbvtNode x = null;

        if (leaf == root)
        {
            if (leaf.stage == StatusType.Dynamic)
                droot = null;
            if (leaf.stage == StatusType.Static)
                sroot = null;
            return null;
        }

        DbvtNode prev = leaf.parent;
        DbvtNode node;
        DbvtNode sibling = prev.childs[1 - leaf.IndexOf()];
        if ((node = prev.parent) != null)
        {
            node.childs[prev.IndexOf()] = sibling;
            sibling.parent = node;
            while (node != null)
            {
                // Shrinks boxes upward; the climb stops at the first node whose merged box is
                // unchanged.
                Volume vol = node.volume;
                node.volume = Volume.Merge(node.childs[0].volume, node.childs[1].volume);
                if (Volume.Equal(vol, node.volume))
                {
                    break;
                }
                node = node.parent;
            }
            x = node != null ? node : root;
        }
        else
        {
            root = sibling;
            root.parent = null;
            x = root;
        }
        if (leaf.stage == StatusType.Dynamic)
            droot = root;
        else
            sroot = root;
        return x;
    }

    /// <summary>
    /// Creates a leaf with the given box and adds it straight into the tree chosen by stage.
    /// </summary>
    public DbvtNode Insert(object data, Volume v, StatusType stage)
    {
        DbvtNode leaf = CreateNode(null, data);
        leaf.stage = stage;
        leaf.volume = v;
        InsertLeaf(stage == StatusType.Dynamic ? droot : sroot, leaf);
        return leaf;
    }

    /// <summary>
    /// Nothing changes until UpdateAll runs; the node is only queued.
    /// </summary>
    public void Remove(DbvtNode node)
    {
        free.Add(node);
    }

    public void Update(DbvtNode node)
    {
        dirty.Add(node);
    }

    /// <summary>
    /// Moves a leaf to a new box immediately, skipping all work if the box is identical.
    /// </summary>
    public void UpdateLeaf(DbvtNode leaf, Volume v)
    {
        if (Volume.Equal(leaf.volume, v))
            return;
        
        DbvtNode root = RemoveLeaf(leaf);
        leaf.volume = v;
        InsertLeaf(root, leaf);
        
    }

    public void UpdateAll()
    {
        // Removals run before refits, so the tree is pruned before any dirty leaf is re-inserted.
        for (int i = 0; i < free.Count; i++)
            RemoveLeaf(free[i]);
        free.Clear();

        // A dirty leaf already holds its new box: taking it out and putting it back refits the boxes above it.
        for (int i = 0; i < dirty.Count; i++)
            InsertLeaf(RemoveLeaf(dirty[i]), dirty[i]);
        dirty.Clear();
    }

    /// <summary>
    /// Collects dynamic leaves first, then static ones.
    /// </summary>
    public List<DbvtNode> Select(Volume v)
    {
        List<DbvtNode> ret = new List<DbvtNode>();
        SelectDbvt(droot, v, ret);
        SelectDbvt(sroot, v, ret);
        return ret;
    }

    /// <summary>
    /// Among intersecting leaves, returns the one with the smallest Proximity; it returns null if
    /// none intersect, and a tie keeps the earlier leaf.
    /// </summary>
    public DbvtNode SelectNearest(Volume v)
    {
        List<DbvtNode> cur = Select(v);
        Float dist = Float.maximum;
        DbvtNode node=null;
        for (int i = 0; i < cur.Count; i++)
        {
            DbvtNode now = cur[i];
            Float n = Volume.Proximity(now.volume, v);
            if (n < dist)
            {
                dist = n;
                node = now;
            }
        }
        return node;
    }

    /// <summary>
    /// Iterative depth-first walk with a stack: a subtree whose box misses v is skipped whole, and
    /// only leaves are added to list.
    /// </summary>
    public void SelectDbvt(DbvtNode root, Volume v, List<DbvtNode> list)
    {
        if (root != null)
        {
            Stack<DbvtNode> mystack = new Stack<DbvtNode>();
            mystack.Push(root);
            do
            {
                DbvtNode node = mystack.Pop();
                if (Volume.Intersect(node.volume, v))
                {
                    if (node.IsInternal())
                    {
                        mystack.Push(node.childs[0]);
                        mystack.Push(node.childs[1]);
                    }
                    else
                    {
                        list.Add(node);
                    }
                }
            } while (mystack.Count > 0);
        }
    }

    /// <summary>
    /// Appends an indented XML-like line for each leaf, and for each internal node one line per
    /// child box before recursing into it.
    /// </summary>
    void walk(ref string msg, DbvtNode node, int depth)
    {
        if (node == null)
            return;
        Volume vol;
        int i;
        if (node.IsLeaf())
        {
            vol = node.volume;
            for (i = 0; i <= depth; i++)
            {
                msg += "  ";
            }
            msg += "<";
            msg += vol.min.x + "," + vol.min.y + "," + vol.min.z + ") (" + vol.max.x + "," + vol.max.y + "," + vol.max.z + ")";
            msg += "/>\n";
            return;
        }

        vol = node.childs[0].volume;
        for (i = 0; i <= depth; i++)
        {
            msg += "  ";
        }
        msg += "<";
        msg += "name=\"left_tree\" volume=\"" + vol.min.x + "," + vol.min.y + "," + vol.min.z + ") (";
        msg += vol.max.x + "," + vol.max.y + "," + vol.max.z + ")";
        msg += "/>\n";
        walk(ref msg, node.childs[0], depth + 1);

        vol = node.childs[1].volume;
        for (i = 0; i <= depth; i++)
        {
            msg += "  ";
        }
        msg += "<";
        msg += "name=\"right_tree\" volume=\"" + vol.min.x + "," + vol.min.y + "," + vol.min.z + ") (";
        msg += vol.max.x + "," + vol.max.y + "," + vol.max.z + ")";
        msg += "/>\n";
        walk(ref msg, node.childs[1], depth + 1);
    }

    /// <summary>
    /// Dumps the dynamic tree then the static tree, prints the text to the console and returns it.
    /// </summary>
    public string debugDbvt()
    {
        string msg = string.Empty;
        msg += "<dbvt>\n";
        walk(ref msg, droot, 0);
        walk(ref msg, sroot, 0);
        msg += "<dbvt/>\n";
        System.Console.WriteLine(msg);
        return msg;
    }
}

public class Program
{
    public static Dbvt db = new Dbvt();
    public static System.Random rd = new System.Random();
    public Program()
    {
        
    }
    public static void Test()
    {
    }


    /// <summary>
    /// Arguments are min x, y, z then max x, y, z of the query box, run against the shared tree db.
    /// </summary>
    public static List<DbvtNode> SelectNode(float f1, float f2, float f3, float f4, float f5, float f6)
    {
        Float3 min = Float3.New(f1, f2, f3);
        Float3 max = Float3.New(f4, f5, f6);
        Volume v = new Volume(ref min, ref max);
        List<DbvtNode> node = null ;
        node= db.Select(v);
        return node;
    }

}

/// <summary>
/// Axis-aligned box given by its min and max corners; every comparison below treats the bounds as
/// inclusive.
/// </summary>
public class Volume
{
    public Float3 min;
    public Float3 max;

    public Volume()
    {
        min = Float3.zero;
        max = Float3.zero;
    }

    public Volume(ref Float3 mi, ref Float3 mx)
    {
        min = mi;
        max = mx;
    }

    public Float3 Center()
    {
        return (min + max) * Float.inverse_1_2;
    }

    public Float3 Lengths()
    {
        return max - min;
    }

    public Float3 Mins()
    {
        return min;
    }

    public Float3 Maxs()
    {
        return max;
    }

    /// <summary>
    /// Each axis grows by v on both sides, so its length grows by twice v.
    /// </summary>
    public void Expand(Float3 v)
    {
        min -= v;
        max += v;
    }

    /// <summary>
    /// An all-zero box counts as empty, so the first point sets both corners; a box that is exactly
    /// the point at the origin is also treated as empty.
    /// </summary>
    public void BoundExpand(Float3 v)
    {
        if (min == Float3.zero && max == Float3.zero)
        {
            min = v;
            max = v;
        }
        else
        {
            if (v.x < min.x)
                min.x = v.x;
            if (v.y < min.y)
                min.y = v.y;
            if (v.z < min.z)
                min.z = v.z;
            if (v.x > max.x)
                max.x = v.x;
            if (v.y > max.y)
                max.y = v.y;
            if (v.z > max.z)
                max.z = v.z;
        }
    }

    /// <summary>
    /// Sum of absolute differences of (min + max), which is twice the per-axis centre distance.
    /// Example: a spans x 0 to 2 and b spans x 4 to 6, giving |2 - 10| = 8.
    /// </summary>
    public static Float Proximity(Volume a, Volume b)
    {
        Float3 v = a.min + a.max - (b.min + b.max);
        return Float.Abs(v.x) + Float.Abs(v.y) + Float.Abs(v.z);
    }

    /// <summary>
    /// Euclidean distance between the two box centres.
    /// </summary>
    public static Float Distance(Volume a,Volume b)
    {
        Float3 v = (a.min + a.max - (b.min + b.max)) * Float.inverse_1_2;
        return v.magnitude;
    }

    public static int Select(Volume o, Volume a, Volume b)
    {
        // Ties go to child 1.
        return Proximity(o, a) < Proximity(o, b) ? 0 : 1;
    }

    /// <summary>
    /// Smallest box holding both inputs, built one axis at a time through the Float3 indexer.
    /// </summary>
    public static Volume Merge(Volume a, Volume b)
    {
        Volume volume = new Volume();
        for (int i = 0; i < 3; i++)
        {
            if (a.min[i] < b.min[i])
                volume.min[i] = a.min[i];
            else
                volume.min[i] = b.min[i];

            if (a.max[i] > b.max[i])
                volume.max[i] = a.max[i];
            else
                volume.max[i] = b.max[i];
        }
        return volume;
    }

    public static bool Contain(Volume a, Volume b)
    {
        // True when b lies wholly inside a; equal faces still count as contained.
        return ((a.min.x <= b.min.x) && a.min.y <= b.min.y) && (a.min.z <= b.min.z) &&
                   (a.max.x >= b.max.x) && (a.max.y >= b.max.y) && (a.max.z >= b.max.z);
    }

    public static bool Contain(Volume v, ref Float3 p)
    {
        return (p[0] >= v.min[0] && p[0] <= v.max[0]) && (p[1] >= v.min[1] && p[1] <= v.max[1]) && (p[2] >= v.min[2] && p[2] <= v.max[2]);
    }

    public static bool Contain2DXZ(Volume v,ref Float3 p)
    {
        // Checks axes 0 and 2 only, so the point's height is ignored.
        return (p[0] >= v.min[0]&& p[0] <= v.max[0]) && (p[2] >= v.min[2] && p[2] <= v.max[2]);
    }
    
    public static bool Contain2DX(Volume v,ref Float3 p)
    {
        return (p[0] >= v.min[0]&& p[0] <= v.max[0]) ;
    }

    public static bool Equal(Volume a, Volume b)
    {
        return (a.min.x == b.min.x && a.min.y == b.min.y && a.min.z == b.min.z) &&
               (a.max.x == b.max.x && a.max.y == b.max.y && a.max.z == b.max.z);
    }

    public static bool Intersect(Volume a, Volume b)
    {
        // Boxes that only touch on a face count as intersecting.
        return ((a.min.x <= b.max.x) && (a.max.x >= b.min.x)) && (a.min.y <= b.max.y) && (a.max.y >= b.min.y) &&
               (a.min.z <= b.max.z) && (a.max.z >= b.min.z);
    }

}
