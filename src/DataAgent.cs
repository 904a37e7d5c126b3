using System;
using System.Runtime.CompilerServices;
using UnityEngine;


namespace ASTERS
{
    //obeject that holds a dataAgentContainer that collects information on the agent
    //and uses a buffer for that agent to print data to file 
    public class DataAgent

    
    {
        /// <summary>
        /// Creating a DataAgent attaches a Buffer to the object, so logging starts as soon as the
        /// agent is registered.
        /// </summary>
        public DataAgent(int id, Transform t, GameObject obj)
        {
            agentGameObject = obj;
            dataContainer = new dataAgentContainer(t, id, agentGameObject);
            agentbuffer = obj.AddComponent<Buffer>();
            agentbuffer.thisAgent = this;
        }
        
        public GameObject agentGameObject;
        public dataAgentContainer dataContainer { get; set; }
        public string node { get; set; }

       
        private Buffer agentbuffer;
        
        

     
        /// <summary>
        /// dataAgentContainer is a struct, so this returns a copy and changes to it do not reach
        /// the stored data.
        /// </summary>
        public dataAgentContainer buildCivDataunit()
        {
            return dataContainer;
           
        }

        public dataAgentContainer getData()
        {
            return dataContainer;
        }
        public override string ToString()
        {
            return "";
        }
    }
}
