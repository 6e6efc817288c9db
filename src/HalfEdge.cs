/// <summary>
/// Half-edge mesh types. Each HalfEdge runs from srcVert to dstVert and links to the next edge of
/// its face and to its opposite pair, which stays null at borders. isEqual is true when the other
/// edge joins the same vertex IDs in reverse.
/// </summary>
public class HalfEdge 
{
    public HalfEdge()
    {
        pair = null;
        next = null;
    }
    public HalfVert srcVert { get; set; }
    public HalfVert dstVert { get; set; }
    public HalfEdge pair { get; set; }
    public HalfEdge next { get; set; }

    public bool isEqual(HalfEdge other)
    {
        if (srcVert.vertexID == other.dstVert.vertexID && dstVert.vertexID == other.srcVert.vertexID)
        {
            return true;
        }
        return false;
    }
}


public class HalfVert
{
    public HalfVert()
    {
        
    }
    public int vertexID { get; set; }
    public HalfEdge edge { get; set; }
}

public class HalfFace
{
    public HalfFace()
    {
        
    }


    public HalfEdge edge { get; set; }
}
