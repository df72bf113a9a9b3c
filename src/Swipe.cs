using UnityEngine;

public class Swipe : MonoBehaviour
{
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        swipe();
    }

    void swipe() {

        if (Input.GetMouseButtonDown(0)) {
          
            animator.SetTrigger("SwipeLeft");
        }
    }
    
    private void OnTriggerEnter(Collider other) {
        //frame objects and the current objective object are released to fall; every hit object is pushed away.
        try {
            
            if (other.gameObject.tag == "Frame") {
                other.attachedRigidbody.useGravity = true;
                // Kinematic bodies ignore gravity and forces, so this must be cleared for the fall
                // and the push below.
                other.attachedRigidbody.isKinematic = false;
            }

            else if (other.gameObject.tag == "Objective" && other.gameObject.name.Contains(SceneManage.objective.getObjective4Name())) {
                other.attachedRigidbody.useGravity = true;
                other.attachedRigidbody.isKinematic = false;
            }
        
            Vector3 r = other.transform.position - transform.position;
            // Only the direction is kept, so the push is always 700 whatever the distance. If both
            // positions coincide, the vector is zero and nothing is pushed.
            Vector3 end = r.normalized * 700;

            other.attachedRigidbody.AddForce(end);
        //the exception is mainly to make sure the hit object has the properties
        }catch (System.NullReferenceException e) {
            Debug.Log(e + ": Null expection on collision"); 
        }
        
    }
}
