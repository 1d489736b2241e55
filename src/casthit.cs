/*
 * A value record holding an index, a distance and a name. Nothing in the code shown fills or reads
 * it.
 */
using UnityEngine;

struct casthit
{
	public int	index;
	public float distance;
	public string name;
}
