/// <summary>
/// Runs the kick in every mode. Fire1 pressed on the ball (flagged by touchonfootball) and then
/// released launches it toward the point under the pointer. Four seconds later, resetball moves it
/// to one of three kick spots with matching keeper and camera. The static GameStatus, set by the
/// menu, picks the rules: five balls in Chance and two-player, a one-minute countdown in TimeBase,
/// a shrinking bar in Target. Target-tag hits add score and can refund a ball or bar width. End
/// checks report to the object named gameover.
/// </summary>
[System.Serializable]
public class throwball : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Written by every pointer raycast in Update; getposition reads it inside the same hit branch
    /// to aim the launch.
    /// </summary>
    private UnityEngine.RaycastHit hit;
    private UnityEngine.Ray ray;
    public int power;
    public int speed;
    public bool is_launch_ball;
    [System.NonSerialized]
    public static bool is_move_in_curve;
    private float xMx;
    private float xMn;
    private float xup;
    private bool is_move_right;
    private UnityEngine.GameObject particlemouse_clone;
    private bool is_left_swipe;
    private bool is_right_swipe;
    private bool is_reset_timer_start;
    private float timer;
    private float timers_for_reset_position;
    public UnityEngine.GameObject particlemouse;
    public UnityEngine.GameObject shadow;
    /// <summary>
    /// Static, so it outlives scene loads; Start zeroes it after score_bar_set.
    /// </summary>
    [System.NonSerialized]
    public static int total_score;
    public UnityEngine.GUIText score_text;
    public UnityEngine.GameObject goaltexture;
    public UnityEngine.GUIText time_text;
    public UnityEngine.GameObject time_texture;
    /// <summary>
    /// Counts resets in Target and Practic; starts at 1 and is incremented before use.
    /// </summary>
    private int reset_position_value;
    private int tempno;
    public int player1_score;
    public int player2_score;
    public bool is_player_1_turn;
    public UnityEngine.GUITexture player_gui;
    public UnityEngine.Texture2D[] player_2D;
    /// <summary>
    /// Balls left in Chance and two-player, and also the index into ball_texture2d, so that array
    /// needs entries 0 through 5.
    /// </summary>
    private int total_balls;
    public UnityEngine.GUITexture ball_gui;
    public UnityEngine.Texture2D[] ball_texture2d;
    public bool is_football_throw;
    /// <summary>
    /// Latches after Gameover reports an end, so each level sends at most one end message. Separate
    /// from is_game_over, which gates gamesceneset.
    /// </summary>
    [System.NonSerialized]
    public static bool is_gameover;
    public float countdown;
    public float timers;
    public bool is_collider_with_target;
    /// <summary>
    /// Full width of the Target bar; each throw costs a tenth, 20 of 200.
    /// </summary>
    private float total_width;
    private float remaining_width;
    public UnityEngine.Texture2D Bar;
    /// <summary>
    /// Defaults set before deserialization. Serialized public fields such as countdown and
    /// is_player_1_turn take their Inspector values instead.
    /// </summary>
    public throwball() {
        xMn = 400;
        reset_position_value = 1;
        tempno = 1;
        is_player_1_turn = true;
        total_balls = 5;
        countdown = 60f;
        total_width = 200;
        remaining_width = 200;
    }
    /// <summary>
    /// Static so the menu's choice survives LoadLevel; Chance applies if no menu handler ran.
    /// </summary>
    [System.NonSerialized]
    public static game_status GameStatus = game_status.Chance;
    [System.NonSerialized]
    public static bool is_game_over = true;
    /// <summary>
    /// In two-player mode the shown total becomes the current player's running sum, e.g. player 2
    /// at 30 scoring 50 shows "080". Its setfootball and set_power_bar(20) calls act only if
    /// is_football_throw is still set, and OnCollisionEnter has already cleared it.
    /// </summary>
    public void total_scoreads(int score) {
        goaltexture.active = true;
        set_power_bar(20f);
        setfootball();
        is_football_throw = false;
        total_score += score;
        if (GameStatus == game_status.Player2) {
            if (is_player_1_turn) {
                player1_score += score;
                total_score = player1_score;
            } else {
                player2_score += score;
                total_score = player2_score;
            }
        }
        score_text.text = string.Format("{0:000}", total_score);
    }
    /// <summary>
    /// Resets per-level state, including statics that outlive scene loads, then sets up the HUD for
    /// GameStatus; score_bar_set raises total_balls to 5 where balls are counted.
    /// </summary>
    public void Start() {
        timer = 0;
        is_launch_ball = false;
        total_balls = 0;
        transform.eulerAngles = UnityEngine.Vector3.zero;
        is_move_in_curve = false;
        is_move_right = false;
        is_game_over = true;
        is_gameover = false;
        touchonfootball.islaunch_ball = false;
        score_bar_set();
        total_score = 0;
    }
    /// <summary>
    /// Shows the mode's HUD parts and, in every mode except TimeBase, sends setnextbtn to the
    /// object "btn next".
    /// </summary>
    public void score_bar_set() {
        if (GameStatus == game_status.Target) UnityEngine.GameObject.Find("btn next").SendMessage("setnextbtn"); else if (GameStatus == game_status.Chance) {
            UnityEngine.GameObject.Find("btn next").SendMessage("setnextbtn");
            total_balls = 5;
            ball_gui.active = true;
            if (total_balls >= 0) ball_gui.texture = ball_texture2d[total_balls]; else UnityEngine.Debug.Log("game over game over");
        } else if (GameStatus == game_status.TimeBase) {
            time_texture.active = true;
            time_text.active = true;
            time_text.text = "1:00";
        } else if (GameStatus == game_status.Player2) {
            UnityEngine.GameObject.Find("btn next").SendMessage("setnextbtn");
            total_balls = 5;
            ball_gui.active = true;
            if (!is_player_1_turn) ball_gui.texture = ball_texture2d[total_balls];
            player_gui.active = true;
        } else if (GameStatus == game_status.Practic) UnityEngine.GameObject.Find("btn next").SendMessage("setnextbtn");
    }
    public void Update() {
        // Curve phase: an impulse of 10 along the ball's local right or left every frame until
        // about half a second of deltaTime accumulates, then flag and timer clear. Being per
        // frame, the total push grows with frame rate.
        if (is_move_in_curve && is_move_right) {
            transform.rigidbody.AddRelativeForce(UnityEngine.Vector3.right * 10f, UnityEngine.ForceMode.Impulse);
            timer += UnityEngine.Time.deltaTime;
            if (timer > 0.5f) {
                is_move_in_curve = false;
                timer = 0;
            }
        }
        if (is_move_in_curve && !is_move_right) {
            transform.rigidbody.AddRelativeForce(UnityEngine.Vector3.left * 10f, UnityEngine.ForceMode.Impulse);
            timer += UnityEngine.Time.deltaTime;
            if (timer > 0.5f) {
                is_move_in_curve = false;
                timer = 0;
            }
        }
        shadow.transform.position = new UnityEngine.Vector3(transform.position.x, 0.2128144f, transform.position.z);
        UnityEngine.Ray mouseRay = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        if (UnityEngine.Physics.Raycast(mouseRay.origin, mouseRay.direction, out hit)) {
            // The marker spawns only on a press while the ball is flagged as pressed, then follows
            // the hit point.
            if (touchonfootball.islaunch_ball && UnityEngine.Input.GetButtonDown("Fire1")) particlemouse_clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(particlemouse, hit.point, UnityEngine.Quaternion.identity);
            if (particlemouse_clone != null) particlemouse_clone.transform.position = hit.point;
            if (UnityEngine.Input.GetButtonUp("Fire1")) {
                if (touchonfootball.islaunch_ball) {
                    // Chance loses a ball per throw. In two-player both turns decrement and player
                    // 1's turn adds it back, so only player 2 spends balls; e.g. player 1 at 5
                    // shows ball_texture2d[4], then returns to 5.
                    if (GameStatus == game_status.Chance && total_balls >= 0) total_balls--;
                    if (GameStatus == game_status.Player2 && !is_player_1_turn && total_balls >= 0) total_balls--;
                    if (GameStatus == game_status.Player2 && is_player_1_turn && total_balls >= 0) total_balls--;
                    ball_gui.texture = ball_texture2d[total_balls];
                    if (GameStatus == game_status.Player2 && is_player_1_turn && total_balls < 5) total_balls++;
                    // Each throw costs 20 of the 200 bar, so ten unrefunded throws empty it.
                    if (GameStatus == game_status.Target && remaining_width >= 0) remaining_width -= total_width / 10;
                    // Velocity is the offset to the hit point times speed, e.g. a point 10 units
                    // away with speed 3 gives 30 units per second.
                    getposition();
                    touchonfootball.islaunch_ball = false;
                    is_reset_timer_start = true;
                    is_football_throw = true;
                }
            }
        }
        // Outside the raycast block so the marker goes away on release even when the ray misses.
        if (UnityEngine.Input.GetButtonUp("Fire1") && particlemouse_clone != null) UnityEngine.Object.Destroy(particlemouse_clone);
        // Counts from launch; after 4 seconds resetball runs and zeroes it.
        if (is_reset_timer_start) {
            timers_for_reset_position += UnityEngine.Time.deltaTime;
            if (timers_for_reset_position > 4) resetball();
        }
        gamesceneset();
        // On Android the back key is reported as Escape.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android && UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape)) UnityEngine.Application.LoadLevel(0);
    }
    /// <summary>
    /// Gameover runs before the ball moves, so the finished throw and any hit it scored count in
    /// the end check.
    /// </summary>
    public void resetball() {
        Gameover();
        is_reset_timer_start = false;
        timers_for_reset_position = 0;
        reset_position();
        rigidbody.drag = 0f;
        rigidbody.angularDrag = 0.05f;
        // Stops the rigidbody at the reset spot until the next launch sets its velocity.
        rigidbody.Sleep();
        is_collider_with_target = false;
        is_football_throw = false;
    }
    public void reset_position() {
        if (GameStatus == game_status.Target) {
            reset_position_value++;
            // Resets 1-2 use spot 1, 3-5 spot 2, 6-8 spot 3; then 9-11 use spot 1 again as the
            // counter wraps to 1.
            if (reset_position_value <= 3) position_change(1); else if (reset_position_value > 3 && reset_position_value <= 6) position_change(2); else if (reset_position_value > 6 && reset_position_value <= 9) position_change(3); else {
                reset_position_value = 1;
                position_change(1);
            }
        } else if (GameStatus == game_status.Chance) position_change(UnityEngine.Random.Range(1, 3000) % 3 + 1); else if (GameStatus == game_status.TimeBase) position_change(UnityEngine.Random.Range(1, 3000) % 3 + 1); else if (GameStatus == game_status.Player2) {
            // Two-player always kicks from spot 1 and hands over the turn at every reset.
            position_change(1);
            player2sceneplaymode();
        } else if (GameStatus == game_status.Practic) {
            reset_position_value++;
            print("reset_position_value  = " + reset_position_value);
            // Rerolls only when the counter is a multiple of 3, e.g. at 3 and 6; in between,
            // tempno (starting at 1) is reused.
            if (reset_position_value % 3 == 0) {
                tempno = UnityEngine.Random.Range(1, 3000) % 3 + 1;
                print("tempno  = " + tempno);
            }
            position_change(tempno);
        }
    }
    /// <summary>
    /// Swaps turns and shows the new player's image (player_2D[0] for player 1, [1] for player 2)
    /// and running score.
    /// </summary>
    public void player2sceneplaymode() {
        if (is_player_1_turn) {
            is_player_1_turn = false;
            player_gui.texture = player_2D[1];
            total_score = player2_score;
            UnityEngine.Debug.Log("is_player_1_turn===" + is_player_1_turn + "total_score= " + player2_score);
            score_text.text = string.Format("{0:000}", total_score);
        } else {
            is_player_1_turn = true;
            player_gui.texture = player_2D[0];
            total_score = player1_score;
            UnityEngine.Debug.Log("is_player_1_turn===" + is_player_1_turn + "total_score= " + player1_score);
            score_text.text = string.Format("{0:000}", total_score);
        }
    }
    /// <summary>
    /// Does nothing while is_game_over is true, as Start leaves it; TimeBase drives its countdown
    /// from here.
    /// </summary>
    public void gamesceneset() {
        if (!is_game_over) {
            if (GameStatus == game_status.Target) return;
            if (GameStatus == game_status.Chance) {
                if (total_balls >= 0) ball_gui.texture = ball_texture2d[total_balls]; else UnityEngine.Debug.Log("game over game over");
            } else if (GameStatus == game_status.TimeBase) countdowntimer(); else if (GameStatus == game_status.Player2) {
                if (!is_player_1_turn) ball_gui.texture = ball_texture2d[total_balls];
            }
        }
    }
    /// <summary>
    /// Sends codes 1, 2 and 3 to gameoverf for Target, Chance and TimeBase; Practic has no end
    /// condition.
    /// </summary>
    public void Gameover() {
        if (!is_gameover) {
            if (GameStatus == game_status.Target) {
                if (remaining_width <= 0) {
                    UnityEngine.GameObject.Find("gameover").SendMessage("gameoverf", 1);
                    is_gameover = true;
                }
            } else if (GameStatus == game_status.Chance) {
                if (total_balls <= 0) {
                    UnityEngine.GameObject.Find("gameover").SendMessage("gameoverf", 2);
                    is_gameover = true;
                }
            } else if (GameStatus == game_status.TimeBase) {
                if (countdown <= 0) {
                    is_gameover = true;
                    UnityEngine.GameObject.Find("gameover").SendMessage("gameoverf", 3);
                }
            } else if (GameStatus == game_status.Player2) {
                if (total_balls <= 0 && !is_player_1_turn) {
                    is_gameover = true;
                    // Ends after player 2's last ball: 0 when player 1 leads, 1 when player 2
                    // leads, 2 on a tie.
                    if (player1_score > player2_score) UnityEngine.GameObject.Find("gameover").SendMessage("gameover_for_2playerf", 0); else if (player1_score < player2_score) UnityEngine.GameObject.Find("gameover").SendMessage("gameover_for_2playerf", 1); else UnityEngine.GameObject.Find("gameover").SendMessage("gameover_for_2playerf", 2);
                }
            }
        }
    }
    public void countdowntimer() {
        timers += UnityEngine.Time.deltaTime;
        // Counts down from a fixed 60; below 1 it is pinned to 0, e.g. timers 59.4 gives 0.6, and
        // the next frame gives 0.
        if (countdown >= 1) countdown = 60 - timers; else countdown = 0;
        // The "00" format rounds, so countdown 42.7 shows "00:43".
        float minutes = UnityEngine.Mathf.Floor(countdown / 60);
        float seconds = countdown % 60;
        time_text.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        // Time up ends the game here while the ball waits; a throw in flight ends it at its reset.
        if (!is_reset_timer_start) Gameover();
    }
    /// <summary>
    /// Moves ball, keeper and camera together; spots 2 and 3 mirror the ball's x and the camera's
    /// yaw, and other numbers change nothing.
    /// </summary>
    public void position_change(int position_no) {
        UnityEngine.Quaternion cameraRotation;
        if (position_no == 1) {
            transform.position = new UnityEngine.Vector3(0f, 0.3799974f, 0f);
            UnityEngine.GameObject.Find("estadio/keeper").transform.localPosition = new UnityEngine.Vector3(-52.99206f, -0.2243276f, 0f);
            UnityEngine.GameObject.Find("Main Camera").transform.position = new UnityEngine.Vector3(0.18f, 3.33f, 8.2f);
            // rotation returns a copy, so the new Euler angles take effect only once assigned
            // back.
            cameraRotation = UnityEngine.GameObject.Find("Main Camera").transform.rotation;
            cameraRotation.eulerAngles = new UnityEngine.Vector3(11f, 181.2f, 0f);
            UnityEngine.GameObject.Find("Main Camera").transform.rotation = cameraRotation;
        } else if (position_no == 2) {
            transform.position = new UnityEngine.Vector3(-13.18345f, 0.3799974f, 0f);
            UnityEngine.GameObject.Find("estadio/keeper").transform.localPosition = new UnityEngine.Vector3(-52.99206f, -1.671367f, 0f);
            UnityEngine.GameObject.Find("Main Camera").transform.position = new UnityEngine.Vector3(-17.25547f, 2.96645f, 6.333242f);
            cameraRotation = UnityEngine.GameObject.Find("Main Camera").transform.rotation;
            cameraRotation.eulerAngles = new UnityEngine.Vector3(11f, 147.43f, 0f);
            UnityEngine.GameObject.Find("Main Camera").transform.rotation = cameraRotation;
        } else if (position_no == 3) {
            transform.position = new UnityEngine.Vector3(13.18345f, 0.3799974f, 0f);
            UnityEngine.GameObject.Find("estadio/keeper").transform.localPosition = new UnityEngine.Vector3(-52.99206f, 1.1f, 0f);
            UnityEngine.GameObject.Find("Main Camera").transform.position = new UnityEngine.Vector3(16.45807f, 2.405168f, 4.964073f);
            cameraRotation = UnityEngine.GameObject.Find("Main Camera").transform.rotation;
            cameraRotation.eulerAngles = new UnityEngine.Vector3(11f, -147.43f, 0f);
            UnityEngine.GameObject.Find("Main Camera").transform.rotation = cameraRotation;
        }
    }
    public void set_gamestatus_score() {
    }
    public void getposition() => transform.rigidbody.velocity = (hit.point - transform.position) * speed;
    /// <summary>
    /// A left swipe curves left unless xup equals xMn, a right swipe curves right unless xup equals
    /// xMx; if both flags are set, the right check runs last and wins.
    /// </summary>
    public void action_on_touch_up() {
        if (is_left_swipe) {
            if (xup == xMn) is_move_in_curve = false; else {
                is_move_in_curve = true;
                is_move_right = false;
            }
        }
        if (is_right_swipe) {
            if (xup == xMx) is_move_in_curve = false; else {
                is_move_in_curve = true;
                is_move_right = true;
            }
        }
    }
    /// <summary>
    /// One score per throw: is_collider_with_target blocks further hits until resetball clears it.
    /// The inner target scores 50, the outer 30.
    /// </summary>
    public void OnCollisionEnter(UnityEngine.Collision other) {
        if (other.gameObject.tag == "target_insider" && !is_collider_with_target) {
            // These come before total_scoreads because both need is_football_throw, cleared right
            // after, so the 80 or 40 refund applies instead of total_scoreads' 20.
            setfootball();
            set_power_bar(80f);
            is_football_throw = false;
            is_collider_with_target = true;
            total_scoreads(50);
            UnityEngine.Debug.Log("target_insider  = ");
        }
        if (other.gameObject.tag == "target_outsider" && !is_collider_with_target) {
            setfootball();
            set_power_bar(40f);
            is_football_throw = false;
            total_scoreads(30);
            UnityEngine.Debug.Log("target_outsider  = ");
            is_collider_with_target = true;
        }
    }
    /// <summary>
    /// A scoring throw gets its ball back, capped at 5, e.g. 4 before the throw, 3 after release, 4
    /// again on a hit.
    /// </summary>
    public void setfootball() {
        if (is_football_throw && GameStatus == game_status.Chance && total_balls < 5) {
            is_football_throw = false;
            total_balls++;
        }
    }
    public void set_power_bar(float values) {
        if (is_football_throw && GameStatus == game_status.Target && remaining_width >= 0) {
            // Returns the throw's 20 minus total_width/values: 80 leaves a net cost of 2.5, 40 a
            // cost of 5, 20 a cost of 10.
            remaining_width = remaining_width + total_width / 10 - total_width / values;
            is_football_throw = false;
        }
    }
    public void OnGUI() {
        // Width is Screen.width × remaining_width / 200, e.g. half the screen at 100;
        // Screen.height / 80 is integer division, 13 pixels on a 1080-pixel screen.
        if (GameStatus == game_status.Target) UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0f, 0f, UnityEngine.Screen.width * remaining_width / total_width, UnityEngine.Screen.height / 80), Bar);
    }
}
