/*
 * Abstract base for behaviour-tree nodes; only subclasses can change the status.
 */
using UnityEngine;

namespace Common.BehaviourTrees {
    public abstract class Node
    {
    	public abstract void Update();
    	
    	public Status status { get; protected set; }
    	
    	public Node()
    	{
    		// New nodes report SUCCESS until a subclass sets another status.
    		status = Status.SUCCESS;
    	}
    }
}
