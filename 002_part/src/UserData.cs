/*
 * Plain holder for demo user data: one public struct field holding three floats and a name.
 */
using UnityEngine;


public class UserData
{
    //DEMO DATA
    public DemoData _iUser;

    public UserData()
    {
        
    }
        
    public struct DemoData
    {
        public float x;
        public float y;
        public float z;
        public string name;
    }
}
