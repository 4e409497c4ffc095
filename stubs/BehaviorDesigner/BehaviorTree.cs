// Stand-in for Behavior Designer's runtime (the asset isn't available here): a BehaviorTree keeps its
// named shared variables; no task graph runs, the game's own code reads and writes the variables.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public class BehaviorTree : MonoBehaviour
    {
        readonly Dictionary<string, SharedVariable> variables = new Dictionary<string, SharedVariable>();

        public SharedVariable GetVariable(string name) => variables.TryGetValue(name, out SharedVariable v) ? v : null;

        // Sets the variable, creating it (typed by the value) when the tree doesn't have it yet.
        public void SetVariableValue(string name, object value)
        {
            if (!variables.TryGetValue(name, out SharedVariable v))
            {
                Type type = value is GameObject || value == null ? typeof(SharedGameObject)
                    : typeof(SharedVariable<>).MakeGenericType(value.GetType());
                variables[name] = v = (SharedVariable)Activator.CreateInstance(type);
                v.Name = name;
            }
            v.SetValue(value);
        }
    }

    [Serializable] // so Instantiate gives a clone its own copies
    public abstract class SharedVariable
    {
        public string Name;
        public abstract object GetValue();
        public abstract void SetValue(object value);
    }

    [Serializable]
    public class SharedVariable<T> : SharedVariable
    {
        public T Value;
        public override object GetValue() => Value;
        public override void SetValue(object value) => Value = value == null ? default : (T)value;
    }

    [Serializable]
    public class SharedGameObject : SharedVariable<GameObject> { }
}
