/*
 * Shot or hit volume that damages enemies on trigger contact and, when not static, casts a short
 * forward ray each frame to react to terrain or destroyable objects. Awake creates a child "Shot"
 * object, reads the SphereCollider radius and lifts the transform by that radius. Update then
 * casts from half a radius below the lifted position, over one radius. A terrain hit starts
 * DeformTerrainAfterContact, which pushes the hit triangle's vertices, writes up to two triangles
 * into a submesh drawn with terrainShootingMaterials, rebuilds the collider and destroys the shot.
 * Object hits are handed to DestroyableObject and also destroy the shot.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AttakDamage : MonoBehaviour
{
    /// <summary>
    /// Child object created in Awake; it is destroyed together with this object after a terrain
    /// hit.
    /// </summary>
    Transform theParentObject;
    public bool staticWeapon;
    /// <summary>
    /// Cached SphereCollider radius, used for the upward lift, the half-radius ray offset and the
    /// ray length.
    /// </summary>
    float theRadius;
    public List<Material> terrainShootingMaterials;

    void Awake()
    {
        theParentObject = new GameObject("Shot").transform;                     //create a new object for the Shooting Fraction
        theParentObject.transform.parent = transform;                           //the new object follows this one
        // Requires a SphereCollider on this object; without one, GetComponent returns null and
        // reading radius throws.
        theRadius = GetComponent<SphereCollider>().radius;                      //SphereColliderHitArea / get range radius
        //because Ray printed from feet height
        transform.position = transform.position + new Vector3(0, theRadius, 0);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Enemy"))
        {
            makeDamage(other);
        }
    }

    void makeDamage(Collider other)
    {
        // Damage comes from the static GameData value, so every AttakDamage instance reads the
        // same amount at the moment of contact.
        float theDamage = GameData.damage;
        // Assumes every collider tagged Enemy has an EnemyAI on the same transform.
        other.transform.GetComponent<EnemyAI>().ApplyDamage(theDamage);
    }

    void Update()
    {
        if (!staticWeapon)              //staticWeapon does not move, because the Player dances with its weapons
        {
            RaycastHit hit;
            Ray ray;

            ray = new Ray();
            Vector3 newRayOrigin = transform.position;
            // Example: with radius 1, Awake lifts the object by 1, so the ray starts 0.5 above the
            // original height and reaches 1 unit forward.
            newRayOrigin.y -= theRadius / 2;                                    //get the middle point
            ray.origin = newRayOrigin;
            ray.direction = transform.TransformDirection(Vector3.forward);
            if (Physics.Raycast(ray, out hit, theRadius))
            {
                //Terrain
                if (hit.collider.CompareTag("Terrain"))
                {
                    StartCoroutine(DeformTerrainAfterContact(hit));                     //CoRoutine = overlook it runs in extra frames over seconds
                }
                //Objects
                else if (hit.collider.transform.GetComponent<DestroyableObject>() != null)
                {
                    // Order of checks matters: deformTheMesh wins over destroyOnlyAPart, and the
                    // whole object is destroyed at the hit point only when both are false.
                    if (hit.collider.transform.GetComponent<DestroyableObject>().deformTheMesh)
                    {
                        StartCoroutine(hit.collider.transform.GetComponent<DestroyableObject>().DeformObjectAfterContact(hit, GetComponent<SphereCollider>().radius, transform.rotation)); //KO-RU as a feature
                        Destroy(gameObject);                                                //for the case there are more than 1 mesh
                    }
                    else if (hit.collider.transform.GetComponent<DestroyableObject>().destroyOnlyAPart)
                    {
                        StartCoroutine(hit.collider.transform.GetComponent<DestroyableObject>().DestroyObjectPartAfterContact(hit, transform.rotation));
                        Destroy(gameObject);
                    }
                    else//DestroyObject
                    {
                        hit.collider.transform.GetComponent<DestroyableObject>().DestroyObject(hit.point, transform.rotation); //in Update to only have to use 1 time                
                        Destroy(gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs its whole body in the frame it is started, then yields once.
    /// </summary>
    public IEnumerator DeformTerrainAfterContact(RaycastHit hit)
    {
        //Mesh read
        MeshCollider meshCollider = hit.collider as MeshCollider;
        // If the terrain collider is not a MeshCollider with a mesh, the coroutine exits without
        // destroying the shot, so the next frame's ray can hit and start it again.
        if (meshCollider == null || meshCollider.sharedMesh == null)
        {
            yield break;
        }
        Mesh mesh = meshCollider.sharedMesh;
        Vector3[] vertices = mesh.vertices;
        int[] triangles = mesh.GetTriangles(0);
        // triangleIndex counts triangles, so multiplying by 3 gives the first of its three entries
        // in the index array; triangle 4 starts at entry 12.
        int trisIndex = hit.triangleIndex * 3;
        // Offset points forward and down. Example: forward (0,0,1), radius 0.5 and damage 10 give
        // (0,-1,1) * 0.005 * 11.5 = (0,-0.0575,0.0575).
        Vector3 sample = (transform.forward - Vector3.up) * 0.005f * (1 + GetComponent<SphereCollider>().radius + GameData.damage);

        for (int i = 0; i < 3; i++)
			{
            // A vertex is moved only if its local y stays at zero or above, so dents never push
            // terrain below local y = 0.
            if (vertices[triangles[trisIndex + i]].y + sample.y >= 0)
            {
                vertices[triangles[trisIndex + i]] += sample;
            }
			}


        //TriangleStoragePlace_1 only 3 Points / triangle
        int[] trisWrite = new int[6];           //new storage place to store the found and more needed vertices            
        // Fills six slots with the hit triangle and one neighbour, the one before or after
        // depending on the parity of trisIndex; any slot not filled keeps the int default 0.
        if (trisIndex % 2 == 1)                                 //odd
        {
            if (trisIndex >= 3)
            {
                trisWrite[0] = triangles[trisIndex - 3];
                trisWrite[1] = triangles[trisIndex - 2];
                trisWrite[2] = triangles[trisIndex - 1];
            }
            if ((trisIndex + 2) <= triangles.Length)
            {
                trisWrite[3] = triangles[trisIndex];
                trisWrite[4] = triangles[trisIndex + 1];
                trisWrite[5] = triangles[trisIndex + 2];
            }
        }
        else //even
        {
            if ((trisIndex + 2) <= triangles.Length)
            {
                trisWrite[0] = triangles[trisIndex];
                trisWrite[1] = triangles[trisIndex + 1];
                trisWrite[2] = triangles[trisIndex + 2];
            }
            if ((trisIndex + 52) <= triangles.Length)
            {
                trisWrite[3] = triangles[trisIndex + 3];
                trisWrite[4] = triangles[trisIndex + 4];
                trisWrite[5] = triangles[trisIndex + 5];
            }

        }

        List<int> triangleListWrite = new List<int>();

        {
            //SubMesh
            int currentSubmesh;
            if (hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount > 1)//SubMesh present
            {
                // Reuses an existing extra submesh and loads its triangles, so the new ones are
                // appended. With 3 submeshes, Random.Range(1, 2) always picks 1, because the int
                // upper bound is exclusive.
                currentSubmesh = UnityEngine.Random.Range(1, hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount - 1);
                triangleListWrite = hit.transform.GetComponent<MeshFilter>().mesh.GetTriangles(currentSubmesh).ToList();//add 2 triangle
            }
            else//if not create one
            {
                // First hit: the mesh gets one submesh per shooting material plus one. An
                // instantiated copy of each shooting material is appended, so for a one-material
                // terrain the renderer's material count matches the submesh count.
                hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount = terrainShootingMaterials.Count + 1;//add 1 material
                // The last submesh receives the new triangles; for example, two shooting materials
                // give 3 submeshes and index 2.
                currentSubmesh = hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount - 1;                //new submesh clone
                List<Material> theList = new List<Material>();
                theList = hit.transform.GetComponent<MeshRenderer>().sharedMaterials.ToList();
                foreach (Material i in terrainShootingMaterials)
                {
                    theList.Add(Instantiate(i));
                }
                hit.transform.GetComponent<MeshRenderer>().sharedMaterials = theList.ToArray();
            }
            //Vertices
            hit.transform.GetComponent<MeshFilter>().mesh.SetVertices((vertices.ToList()));             //on the right GameObject and the right Vertices Point
            //Triangles
            triangleListWrite.AddRange(trisWrite);                                                      //add the number 2 triangle
            hit.transform.GetComponent<MeshFilter>().mesh.SetTriangles(triangleListWrite.ToArray(), currentSubmesh);
            // Reassigning sharedMesh makes the collider rebuild from the edited mesh, so later
            // rays hit the dent.
            hit.transform.GetComponent<MeshCollider>().sharedMesh = hit.transform.GetComponent<MeshFilter>().mesh;
            //Destroy Shot and Cleanup Object (hole first Action)
            Destroy(gameObject);
            // The Shot child is destroyed explicitly as well as this object.
            Destroy(theParentObject.gameObject);
            yield return null;
        }
    }
}
