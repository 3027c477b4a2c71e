/*
 * Runs a swipe-driven movement tutorial on a grid of target transforms. Update reads mouse swipes
 * through Swipe and, from the object's current grid cell, places the left, right, up and down
 * marker transforms. An accepted swipe copies one marker into targetCurrent and sets move, and
 * FixedUpdate then steps the object toward targetCurrent until it arrives. The turn counter only
 * accepts right, up, left and down swipes in that order, switching the hint objects along the way.
 */
using UnityEngine;

public class HelpController : MonoBehaviour {
	public Transform[] target; 
    public GameObject tutorial;
    public GameObject ok;
    public GameObject right;
    public GameObject left;
    public GameObject up;
    public GameObject down;
    private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	public float speed;
	public bool move;
	public Transform targetCurrent;
	public Transform targetLetf;
	public Transform targetRight;
	public Transform targetUp;
	public Transform targetDown;
    /// <summary>
    /// Tutorial step from 1 to 5. Each accepted swipe raises it by one, and 5 means every step is
    /// done.
    /// </summary>
    int turn = 1;
	// Use this for initialization
	void Start () {
	}
	void Update()
	{
        if (turn == 5)
        {
            tutorial.SetActive(false);
            ok.SetActive(true);
            
        }
		Swipe();
			// target is read as a 3x3 grid with row-major indices, so from cell 4 the neighbours
			// are 3, 5, 1 and 7. On an edge cell the missing neighbour is the cell itself.
			// Starting on target[4], the four steps visit 5, 2, 1 and then 4 again.
			if(transform.position == target[4].position)
			{
				
				targetLetf.position = target[3].position;
				targetRight.position = target[5].position;
				targetUp.position = target[1].position;
				targetDown.position = target[7].position;
			}
			else if(transform.position == target[1].position)
			{
				targetLetf.position = target[0].position;
				targetRight.position = target[2].position;
				targetUp.position = target[1].position;
				targetDown.position = target[4].position;
			}
			else if(transform.position == target[2].position)
			{
				
				targetLetf.position = target[1].position;
				targetRight.position = target[2].position;
				targetUp.position = target[2].position;
				targetDown.position = target[5].position;
			}
			else if(transform.position == target[5].position)
			{
				
				targetLetf.position = target[4].position;
				targetRight.position = target[5].position;
				targetUp.position = target[2].position;
				targetDown.position = target[8].position;
			}
			
    }
		void FixedUpdate()
		{
			
			if (move)
			{
				// Each physics tick moves at most speed*0.02 units. For example, speed 5 gives
				// 0.1.
				transform.position = Vector3.MoveTowards(transform.position,targetCurrent.position, speed * 0.02f );
			}
			// Unity's Vector3 == is approximate, so arrival is still detected after float
			// rounding, and move is cleared.
			if(transform.position == targetCurrent.position)
			{
				move = false;
			} 
			
		}
		
		public void Swipe()
		{
			if(Input.GetMouseButtonDown(0))
			{
				firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			}	
			
			// Releases are ignored while the object is moving, so a new target cannot be set
			// mid-move.
			if(Input.GetMouseButtonUp(0) && !move)
			{
				secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				
				// After normalizing, a value of 0.5 on the cross axis is sin 30°. Swipes more than
				// 30° off an axis match no direction. A zero-length swipe also matches none.
				currentSwipe.Normalize(); 
				
				//swipe upwards
				if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && turn == 2)
				{
                    targetCurrent.position = targetUp.position;
					move = true;
                    turn++;
                    up.SetActive(false);
                    left.SetActive(true);
				}
				//swipe down
				if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && turn == 4)
				{
					targetCurrent.position = targetDown.position;
					move = true;
                    turn++;
				}
				//swipe left
				if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f && turn == 3)
				{
					targetCurrent.position = targetLetf.position;
					move = true;
                    turn++;
                    left.SetActive(false);
                    down.SetActive(true);
				}
				//swipe right
				if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f && turn == 1)
				{
					targetCurrent.position = targetRight.position;
					move = true;
                    turn++;
                    right.SetActive(false);
                    up.SetActive(true);
				}
				
			}
		}
        public void BackOnClick()
        {
            Application.LoadLevel("Start");
        }
	}
