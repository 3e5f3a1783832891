/*
 * Pairs a link tag with the mesh vertex indices of its text.
 */
using System.Collections.Generic;

public class HrefLinkVertexData
{
	public string tag;
	public List<int> vertexList;
}
