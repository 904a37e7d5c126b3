/*
 * Lets a player walk with a CharacterController and registers the player in the data store. Each
 * physics step it casts a ray at the object tagged "shooter" and draws the line red when that
 * object is hit first, green otherwise. Touching an "exit" trigger loads the scene at the next
 * build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ASTERS
{
    [RequireComponent(typeof(CharacterController))]
    public class Player : MonoBehaviour
    {
        CharacterController controller;
        public int Agent_Id;
        DataAgent dataAgent;
        GameObject shooter;
        [Range(0f, 30f)]
        public float speed = 12f;
        void Start()
        {


            // Example: with one shooter registered, the player's id is 1001.
            Agent_Id = 1000 + Manager.Instance.data.Shooter_count;
            dataAgent = Manager.Instance.data.addNewAgent(Agent_Id, gameObject);
            controller = GetComponent<CharacterController>();
            // The shooter is looked up once, here, so FixedUpdate depends on an object tagged
            // "shooter" being present at start.
            shooter = GameObject.FindGameObjectWithTag("shooter");
            //give the players a huge number to differentiate between players and npcs


        }

        void FixedUpdate()
        {
            Object_Detection_tag(this.gameObject.transform, shooter.transform.position, "shooter");
        }
        // controlls the movement of the player
        void Update()
        {
            float x = Input.GetAxis("Horizontal");
		float z = Input.GetAxis("Vertical");

		// Input is turned into movement relative to the player's facing. At speed 12, with full
		// forward input and a 0.02 s frame, the player moves 0.24 units.
		Vector3 move = transform.right * x + transform.forward * z;

		controller.Move(move * speed * Time.deltaTime);
            // Any height above 1.3 is snapped to 1, which holds the player near floor level.
            if (this.gameObject.transform.position.y > 1.3)
            {
                this.gameObject.transform.position  =  new Vector3(this.gameObject.transform.position.x, 1, this.gameObject.transform.position.z);

            }

        }
        public bool Object_Detection_tag(Transform origin, Vector3 target, string tag)
        {
            // Both the ray and the drawn line start at this object's position.
            var dirrection = (target - transform.position).normalized;
            RaycastHit hit;
            if (Physics.Raycast(this.gameObject.transform.position, dirrection, out hit,
                    Vector3.Distance(this.gameObject.transform.position, target)))
            {

                if (hit.collider.CompareTag(tag))
                {
                    Debug.DrawLine(this.gameObject.transform.position, target, Color.red);
                    return true;
                }
            }

            Debug.DrawLine(this.gameObject.transform.position, target, Color.green);
            return false;

        }

        void OnTriggerEnter(Collider other)
        {
            
            if (other.gameObject.CompareTag("exit"))
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            }
        }
    }
}
