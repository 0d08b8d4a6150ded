using UnityEngine;

namespace Example
{
    /// <summary>The host's part for the battle: what the battle's prefabs hold (a tank model's named parts).</summary>
    public partial class Start
    {
        private void AddBattleCommands()
        {
            mCommands["part"] = Part;
        }

        /// <summary>
        /// part PATH CHILD...: the model that Resources.Load gives for PATH holds these named parts
        /// (paths under it, as tank_CheShen/tank_PaoTa), each a blank mesh drawn with one blank
        /// material, as an imported model's pieces are.
        /// </summary>
        private void Part(string[] a)
        {
            GameObject prefab = (GameObject)Resources.Load(a[1], typeof(GameObject));
            for (int i = 2; i < a.Length; i++)
            {
                // a blank prefab makes the path asked under it
                for (Transform t = prefab.transform.Find(a[i]); t != prefab.transform; t = t.parent)
                {
                    if (t.gameObject.GetComponents<MeshRenderer>().Length == 0)
                    {
                        Mesh mesh = new Mesh();
                        mesh.name = t.name;
                        t.gameObject.AddComponent<MeshFilter>().sharedMesh = mesh;
                        Material material = new Material((Shader)null);
                        material.name = t.name;
                        t.gameObject.AddComponent<MeshRenderer>().sharedMaterial = material;
                    }
                }
            }
            mOut.WriteLine("model " + a[1] + " holds " + string.Join(", ", a, 2, a.Length - 2));
        }
    }
}
