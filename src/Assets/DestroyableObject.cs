/*
 * Breaks a mesh object apart in one of three ways, chosen by the inspector flags. With
 * destroyOnlyAPart and deformTheMesh both off, a destroy request shatters the whole mesh into
 * flying single-triangle objects; otherwise DeformObjectAfterContact dents the hit mesh at a
 * raycast point or, after enough dents, hands over to DestroyObjectPartAfterContact, which cuts
 * the two hit triangles out. DestroyObject only raises the destroy flag; the next FixedUpdate
 * turns it into one SplitMesh run, and once SplitMesh has hidden the renderer and every child of
 * the shared DestroyingParts container is gone, FixedUpdate destroys the object. makeExplosion
 * spawns effects into that same container and empties it after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class DestroyableObject : MonoBehaviour
{
    /// <summary>
    /// Child container created in Awake that holds explosions and shattered triangles; FixedUpdate
    /// waits for its child count to reach zero before removing the object.
    /// </summary>
    private Transform theParentObject;

    [Header("Destroying")]
    public bool destroyOnlyAPart;
    /// <summary>
    /// When set, cutting a quad from one half of the index list also removes the matching quad from
    /// the other half.
    /// </summary>
    public bool destroyBackfacePartTo; 
    /// <summary>
    /// When false, the component removes itself after its first cut, so later contacts neither dent
    /// nor cut.
    /// </summary>
    public bool continousPartDestroying;

    [Header("Deforming")]
    public bool deformTheMesh;
    [Range(0, 100)]
    public int deformingNumberBeforeDestroy;
    /// <summary>
    /// Counts down from deformingNumberBeforeDestroy on each dent and is reset to it after each
    /// cut.
    /// </summary>
    private int currentDeformingNumber;

    /// <summary>
    /// Guards SplitMesh so that repeated destroy requests shatter the mesh only once.
    /// </summary>
    private bool lootIsCreated;

    public GameObject explosionDestroy;
    public GameObject explosionDeform;

    [Header("Destroy it")]
    public bool destroy;
    /// <summary>
    /// Set by SplitMesh when it finishes; this enables the final removal in FixedUpdate.
    /// </summary>
    bool destroyed;

    /// <summary>
    /// Set in Awake to switch on the dent counter; without it, every contact dents and none cuts.
    /// </summary>
    private bool readyToDestroyPart;    
    /// <summary>
    /// Raised when the counter is used up, and cleared right after the cut starts.
    /// </summary>
    private bool makeDestroyPart;
    
    /// <summary>
    /// Each shattered piece lives between lifespan and twice lifespan, so 0.25 to 0.5 seconds by
    /// default.
    /// </summary>
    public float lifespan = 0.25f;
    /// <summary>
    /// Spawn point of the destroy explosion and centre of the force that throws the pieces.
    /// </summary>
    public Vector3 destroyPosition = Vector3.zero;
    public Quaternion destroyRotation = Quaternion.identity;
    /// <summary>
    /// Seconds before makeExplosion clears the container.
    /// </summary>
    public float waitForExplosion = 1.0f;


    void Awake()
    {
        theParentObject = new GameObject("DestroyingParts").transform;
        theParentObject.transform.parent = transform;

        // With destroyOnlyAPart set but a count of 0, the counter stays off, so contacts only ever
        // dent.
        if (destroyOnlyAPart && deformingNumberBeforeDestroy > 0)
        {
            readyToDestroyPart = true;
            currentDeformingNumber = deformingNumberBeforeDestroy;
        }
    }

    public void DestroyObject(Vector3 pos, Quaternion rot)
    {
        destroyPosition = pos;
        destroyRotation = rot;
        destroy = true;

        if (explosionDestroy != null)
        {
            // Parented to this object rather than the container, so it does not hold back the
            // child-count check in FixedUpdate; SplitMesh later spawns its own copy into the
            // container.
            GameObject explosion = (GameObject)Instantiate(explosionDestroy, destroyPosition, destroyRotation);
            explosion.transform.parent = transform;
        }
    }
    void FixedUpdate()
    {
        if (destroy == true)
        {
            if (!destroyOnlyAPart && !deformTheMesh && lootIsCreated == false)
            {
                lootIsCreated = true;
                StartCoroutine(SplitMesh());
            }
            destroy = false;
        }


        // Removal waits until the container is empty, so the object outlives every piece that
        // Destroy(GO, delay) is still ticking down.
        if (!destroyOnlyAPart && !deformTheMesh && destroyed == true && theParentObject.childCount == 0)
        {
            Destroy(this.gameObject);
            Destroy(theParentObject.gameObject);
        }
    }
    //Deforms and Exploded the object on contact at the contact position
    public IEnumerator DeformObjectAfterContact(RaycastHit hit, float colliderRadius, Quaternion explosionRotation)
    {
        if (readyToDestroyPart)
        {            
            // Example: with a count of 3, contacts 1 to 3 dent and take the counter to 0, contact
            // 4 cuts and resets it to 3, so every fourth contact cuts.
            if (currentDeformingNumber > 0)
            {
                currentDeformingNumber--;
            }
            else
            {
                makeDestroyPart = true;
            }
        }

        if (!makeDestroyPart)
        {
            // START Explosion
            StartCoroutine(makeExplosion(hit, explosionRotation, explosionDeform));

            //change mesh
            MeshCollider collider = hit.collider as MeshCollider;
            Mesh mesh = collider.sharedMesh;
            Vector3[] vertices = mesh.vertices;
            int[] triangles = mesh.GetTriangles(0);

            //get vertices
            int ts0 = hit.triangleIndex * 3;

            // Offset along this object's forward axis; a radius of 0.5 and a damage of 2 give 0.01
            // × 3.5 = 0.035 units.
            Vector3 changeVertices = transform.forward* 0.01f * (1 + colliderRadius + GameData.damage);

            //change vertices
            vertices[triangles[ts0]] += changeVertices;

            //create new triangles
            int[] NewTriangles = new int[6];
            // ts0 has the parity of triangleIndex, so triangles pair as 2k and 2k+1: index 7 (ts0
            // 21) copies triangles 6 and 7, index 6 copies 6 and 7 as well. An even last triangle
            // leaves slots 3 to 5 at 0.
            if (ts0 % 2 == 1)
            {
                if (ts0 >= 3)
                {
                    NewTriangles[0] = triangles[ts0 - 3];
                    NewTriangles[1] = triangles[ts0 - 2];
                    NewTriangles[2] = triangles[ts0 - 1];
                }
                NewTriangles[3] = triangles[ts0];
                NewTriangles[4] = triangles[ts0 + 1];
                NewTriangles[5] = triangles[ts0 + 2];
            }
            else
            {
                NewTriangles[0] = triangles[ts0];
                NewTriangles[1] = triangles[ts0 + 1];
                NewTriangles[2] = triangles[ts0 + 2];
                if (ts0 + 5 < triangles.Length)
                {
                    NewTriangles[3] = triangles[ts0 + 3];
                    NewTriangles[4] = triangles[ts0 + 4];
                    NewTriangles[5] = triangles[ts0 + 5];
                }
            }

            List<int> newTrisList = new List<int>();
            int subMeshDestroyingNumber;
            // The dent copy goes into a submesh from index 1 upward, never submesh 0.
            if (hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount > 1)
            {
                subMeshDestroyingNumber = Random.Range(1, hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount - 1);
                newTrisList = hit.transform.GetComponent<MeshFilter>().mesh.GetTriangles(subMeshDestroyingNumber).ToList();
            }
            else
            {
                // A single-submesh mesh grows to two; the new submesh 1 starts empty and receives
                // only the six copied indices. The materials are then reassigned unchanged.
                hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount = 2;
                subMeshDestroyingNumber = hit.transform.GetComponent<MeshFilter>().mesh.subMeshCount - 1;
                List<Material> mats = new List<Material>();
                mats = hit.transform.GetComponent<MeshRenderer>().sharedMaterials.ToList();
                hit.transform.GetComponent<MeshRenderer>().sharedMaterials = mats.ToArray();
            }
            hit.transform.GetComponent<MeshFilter>().mesh.SetVertices(vertices.ToList());

            // The six indices are appended to whatever that submesh already held, so repeated
            // dents accumulate there.
            newTrisList.AddRange(NewTriangles);
            hit.transform.GetComponent<MeshFilter>().mesh.SetTriangles(newTrisList.ToArray(), subMeshDestroyingNumber);

            //new colider
            hit.transform.GetComponent<MeshCollider>().sharedMesh = hit.transform.GetComponent<MeshFilter>().mesh;
        }
        else
        {
            // The cut runs as its own coroutine, and the counter reset means the next N contacts
            // dent again.
            StartCoroutine(DestroyObjectPartAfterContact(hit, explosionRotation));

            currentDeformingNumber = deformingNumberBeforeDestroy;
            makeDestroyPart = false;
        }


        yield return null;
    }

    //Destoys the object on contact at the contact position
    public IEnumerator DestroyObjectPartAfterContact(RaycastHit hit, Quaternion explosionRotation)
    {
        // START Explosion
        StartCoroutine(makeExplosion(hit, explosionRotation, explosionDestroy));
        

        //change mesh
        MeshCollider meshCollider = hit.collider as MeshCollider;
        Mesh mesh = meshCollider.sharedMesh;
        Vector3[] vertices = mesh.vertices;
        Vector2[] uvs = mesh.uv;
        int[] triangles = mesh.GetTriangles(0);
        List<int> trisList = triangles.ToList();

        //get vertices
        int trisIndex = (hit.triangleIndex / 2) * 6;
        // Half the index count; the first half is handled as front faces and the second as back
        // faces. For example, 48 indices give 24.
        int trisLength = Mathf.RoundToInt((float)(triangles.Length / 2));

        bool destroyAfter = false;

        //change vertices frontface
        if (trisIndex < trisLength) {
            destroyAfter = true;
            //destroy Triangle's
            trisList.RemoveAt(trisIndex + 5);
            trisList.RemoveAt(trisIndex + 4);
            trisList.RemoveAt(trisIndex + 3);
            trisList.RemoveAt(trisIndex + 2);
            trisList.RemoveAt(trisIndex + 1);
            trisList.RemoveAt(trisIndex + 0);
            if (destroyBackfacePartTo)
            {
                // This compensates for the six entries just removed. With trisLength 24 and
                // trisIndex 6, the back quad that was at 30 to 35 now sits at 24 to 29, which is
                // 24 + (6 − 6).
                trisIndex -= 6;
                trisList.RemoveAt(trisLength + trisIndex + 5);
                trisList.RemoveAt(trisLength + trisIndex + 4);
                trisList.RemoveAt(trisLength + trisIndex + 3);
                trisList.RemoveAt(trisLength + trisIndex + 2);
                trisList.RemoveAt(trisLength + trisIndex + 1);
                trisList.RemoveAt(trisLength + trisIndex + 0);
            }
        }//change vertices backface
        else
        {
            destroyAfter = true;
            //destroy Triangle's
            trisList.RemoveAt(trisIndex + 5);
            trisList.RemoveAt(trisIndex + 4);
            trisList.RemoveAt(trisIndex + 3);
            trisList.RemoveAt(trisIndex + 2);
            trisList.RemoveAt(trisIndex + 1);
            trisList.RemoveAt(trisIndex + 0);
            if (destroyBackfacePartTo)
            {
                // The front-half quad lies before trisIndex, so the removals above have not
                // shifted it.
                trisList.RemoveAt(trisIndex - trisLength + 5);
                trisList.RemoveAt(trisIndex - trisLength + 4);
                trisList.RemoveAt(trisIndex - trisLength + 3);
                trisList.RemoveAt(trisIndex - trisLength + 2);
                trisList.RemoveAt(trisIndex - trisLength + 1);
                trisList.RemoveAt(trisIndex - trisLength + 0);
            }
        }

        //GetMesh
        hit.transform.GetComponent<MeshFilter>().mesh.vertices = vertices.ToArray();
        hit.transform.GetComponent<MeshFilter>().mesh.uv = uvs.ToArray();
        hit.transform.GetComponent<MeshFilter>().mesh.triangles = trisList.ToArray();

        //new colider
        hit.transform.GetComponent<MeshCollider>().sharedMesh = hit.transform.GetComponent<MeshFilter>().mesh;

        // This removes only this component, so the cut mesh stays in the scene.
        if (continousPartDestroying == false && destroyAfter)
        {
            Destroy(transform.GetComponent<DestroyableObject>());
        }
        yield return null;
    }

    public IEnumerator makeExplosion(RaycastHit hit, Quaternion explosionRotation, GameObject explosionObject)
    {
        // START Explosion
        if (explosionObject != null)
        {
            // Spawned at the hit point inside the container.
            GameObject explosion = (GameObject)Instantiate(explosionObject, hit.point, explosionRotation);
            explosion.transform.parent = theParentObject;
        }

        yield return new WaitForSeconds(waitForExplosion);

        // delete Explosion
        foreach (Transform explosions in theParentObject)
        {
            Destroy(explosions.gameObject);
        }
        yield return null;
    }

    public IEnumerator SplitMesh()
    {
        // START Explosion
        if (explosionDestroy != null)
        {
            GameObject explosion = (GameObject)Instantiate(explosionDestroy, destroyPosition, destroyRotation);
            explosion.transform.parent = theParentObject;
        }


        if (!GetComponent<MeshFilter>() || !GetComponent<SkinnedMeshRenderer>())
            yield return null;
        // The hidden original stops colliding, including with its own flying pieces.
        if (GetComponent<MeshCollider>())
            GetComponent<MeshCollider>().enabled = false;

        Mesh M = new Mesh();
        // Prefers the MeshFilter's mesh and falls back to the skinned mesh's shared mesh.
        if (GetComponent<MeshFilter>())
            M = GetComponent<MeshFilter>().mesh;
        else if (GetComponent<SkinnedMeshRenderer>())
            M = GetComponent<SkinnedMeshRenderer>().sharedMesh;

        // Must hold one material per submesh, because each piece takes materials[submesh].
        Material[] materials = new Material[0];
        if (GetComponent<MeshRenderer>())
            materials = GetComponent<MeshRenderer>().materials;
        else if (GetComponent<SkinnedMeshRenderer>())
            materials = GetComponent<SkinnedMeshRenderer>().materials;

        // The mesh needs normals and UVs for every vertex, because they are indexed in step with
        // the vertices below.
        Vector3[] verts = M.vertices;
        Vector3[] normals = M.normals;
        Vector2[] uvs = M.uv;
        for (int submesh = 0; submesh < M.subMeshCount; submesh++)
        {

            int[] indices = M.GetTriangles(submesh);

            for (int i = 0; i < indices.Length; i += 3)
            {
                Vector3[] newVerts = new Vector3[3];
                Vector3[] newNormals = new Vector3[3];
                Vector2[] newUvs = new Vector2[3];
                for (int n = 0; n < 3; n++)
                {
                    int index = indices[i + n];
                    newVerts[n] = verts[index];
                    newUvs[n] = uvs[index];
                    newNormals[n] = normals[index];
                }

                Mesh mesh = new Mesh();
                mesh.vertices = newVerts;
                mesh.normals = newNormals;
                mesh.uv = newUvs;


                // Both windings are listed so each lone triangle shows from either side.
                mesh.triangles = new int[] { 0, 1, 2, 2, 1, 0 };

                // The numbering restarts for each submesh, so names can repeat.
                GameObject GO = new GameObject("Triangle " + (i / 3));
                GO.transform.parent = theParentObject;

                // The pieces copy the object's pose, so each triangle starts over its place on the
                // original.
                GO.transform.position = transform.position;
                GO.transform.rotation = transform.rotation;
                GO.AddComponent<MeshRenderer>().material = materials[submesh];
                GO.AddComponent<MeshFilter>().mesh = mesh;
                GO.AddComponent<BoxCollider>();
                // The box is flattened to 0.001 on y to match a flat triangle.
                GO.GetComponent<BoxCollider>().size = new Vector3(GO.GetComponent<BoxCollider>().size.x, 0.001f, GO.GetComponent<BoxCollider>().size.z);
                // The integer overload gives a force of 100 to 199, applied from destroyPosition
                // with radius 1.
                GO.AddComponent<Rigidbody>().AddExplosionForce(Random.Range(100, 200), destroyPosition, 1);
                // With a lifespan of 0.25, each piece is destroyed after 0.25 to 0.5 seconds.
                Destroy(GO, lifespan + Random.Range(0.0f, lifespan));
            }
        }
        // Hiding the original and flagging it lets FixedUpdate remove it once the pieces are gone.
        GetComponent<Renderer>().enabled = false;
        destroyed = true;
        yield return null;
    }
}
