/*
 * Runs a reflex game. Each jump press lights a random one of fifteen target buttons, and the next
 * target press ends that round, scoring points by how fast the lit button was hit. All state lives
 * in static fields shared by the handlers. game_state is 2 when idle, 0 while waiting for a jump
 * press and 1 while a target is lit. A 50 ms DispatcherTimer advances timer_count, and reaction
 * time is the tick difference between lighting and pressing. The start button arms the game, two
 * start presses after a target was lit abort it, and after 20 rounds the total score is shown and
 * the game resets.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Threading;

namespace Reflex_TwoHand_jumper_
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Global variables adjust vallue from here for adjustment
        /// </summary>
        static int timer_count = 0;
        /// <summary>
        /// Number of targets lit in the current game; Jbutton_Click ends the game when it reaches
        /// 21.
        /// </summary>
        static int test_counter = 0;
        /// <summary>
        /// Starts at 2, so the first start press goes through the idle branch of the start handler.
        /// </summary>
        static int game_state = 2;
        /// <summary>
        /// Counts start presses since the last target was lit; Jbutton_Click and the idle branch
        /// below set it back to 0.
        /// </summary>
        static int game_killswitch = 0;
        /// <summary>
        /// Becomes 1 once a target has been lit in this game, which the abort check requires.
        /// </summary>
        static int game_ongoing = 0;
        /// <summary>
        /// Points from the latest scored round only, while score keeps the running total.
        /// </summary>
        static int score_count = 0;
        static int score = 0;
        

        //start button
        #region
        // Start Button
        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            game_killswitch++;
            
            if(game_state==2)
            {
                // Starting from idle clears the press count, and game_ongoing is 0 until a target
                // is lit, so this press can never abort.
                game_killswitch = 0;
                game_state = 0;
                game_ongoing = 0;
            }
               
            Storyboard1.Begin();
            // Builds the tick timer only on the first start; later presses find it already running
            // and return at once.
            time_counter();
             
            // Both conditions must hold. For example, start, jump, start, start aborts on the last
            // press: the jump zeroes the count and sets game_ongoing, then the two start presses
            // bring the count to 2.
            if (game_killswitch == 2 && game_ongoing == 1)
            {
                reset();
                game_state = 2;
                MessageBox.Show("Game aborted");
            }

        }
        #endregion

        //jump to help page
        #region
        //help button 
        private void ApplicationBarMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help page by relative URI; String.Format with no arguments returns the
            // text unchanged.
            NavigationService.Navigate(new Uri(String.Format("/help.xaml"), UriKind.Relative));
        }
        #endregion

      
        #region binary timer
        //timer function
        static DispatcherTimer DT;
        /// <summary>
        /// DT is static, so the timer is created once per process and no code here stops it.
        /// timer_count keeps counting across games, and scoring only uses differences between
        /// ticks.
        /// </summary>
        private void time_counter()
        {
            if (DT != null)
                return;
            DT = new DispatcherTimer();
            // 50 ms per tick, so 20 ticks make one second.
            DT.Interval = new TimeSpan(0, 0, 0, 0, 50);
            DT.Tick += (Se, ev) =>
            {
                timer_count++;

            };
            DT.Start();

        }
        #endregion



        #region targets
        /// <summary>
        /// target selector
        /// </summary>
       
        static int Last_target;
        static int Target_Select;
        static Random rn = new Random();
        /// <summary>
        /// Next(15) gives 0 to 14 because the upper bound is exclusive. A pick equal to Last_target
        /// is retried by recursion, so the same button is never lit twice in a row. Last_target
        /// starts at 0, so the first pick after launch is never 0.
        /// </summary>
        private void target_selector()
        {
          
               Target_Select = rn.Next(15);
                
            if (Last_target == Target_Select)
                    target_selector(); 
           
        }
       
        /// <summary>
        /// Target buttonss allgo
        /// </summary>
        static int reaction_ticks;
        /// <summary>
        /// press_tick is the tick when a lit target was pressed. reaction_ticks holds the tick the
        /// target was lit until score_counter turns it into elapsed ticks.
        /// </summary>
        static int press_tick;

        /// <summary>
        /// Any target press while one is lit ends the round, right or wrong. It clears the lit
        /// button and the rectangle and returns to state 0, so the next jump press lights a new
        /// target. Only the caller's index check decides whether points are given.
        /// </summary>
        private void tar_press_act()
        {
            if (game_state == 1)
            {
                rectangle.Fill = new SolidColorBrush(Colors.Transparent);
                game_state = 0;
                last_targetblank();
                // Must be set here, before the caller reaches score_counter, which reads it.
                press_tick = timer_count;
            }
            // With no target lit, a press matches no target, so it adds no points.
            else
                Target_Select = -1;
        }
        //scorer
        private void score_counter()
        {
            score_count = 0;
            // Turns the lighting tick stored by Jbutton_Click into elapsed ticks; for example, lit
            // at 100 and pressed at 108 gives 8.
            reaction_ticks = press_tick - reaction_ticks;
            if (reaction_ticks < 20)//All counter number goes down until it reaches 0
            {
                score_count+=10000;//1000 points for every tick under 20; a tick is 50 miliseconds, so 20 ticks map out to 1 sec
                // Each tick short of 20 adds 1000 on top of 10000. So 8 ticks gives 10000 + 12 ×
                // 1000 = 22000, 19 ticks gives 11000 and 0 ticks gives 30000, while 20 or more
                // gives nothing.
                for (int i = 20; i > reaction_ticks; i--)
                    score_count += 1000;

            }
            // Added even when score_count is 0, so a slow but correct press leaves the total
            // unchanged.
            score += score_count;
            
        }
        //settings for each target
        //tar0-14 - As shown in the example this happens individually to each targets
        private void Tar0_Click(object sender, RoutedEventArgs e)
        {
            // tar_press_act has to run before the index test. It ends the round and records the
            // press tick, so score_counter sees both values.
            tar_press_act();
            if (Target_Select == 0)
                score_counter();
        }

        /// <summary>
        /// Every TarN_Click follows the Tar0_Click pattern and differs only in the index it
        /// compares.
        /// </summary>
        private void Tar1_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 1)
                score_counter();
        }

        private void Tar2_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 2)
                score_counter();
        }

        private void Tar3_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 3)
                score_counter();
        }

        private void Tar4_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 4)
                score_counter();
        }

        private void Tar5_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 5)
                score_counter();
        }

        private void Tar6_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 6)
                score_counter();
        }

        private void Tar7_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 7)
                score_counter();
        }

        private void Tar8_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 8)
                score_counter();
        }

        private void Tar9_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 9)
                score_counter();
        }

        private void Tar10_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 10)
                score_counter();
        }

        private void Tar11_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 11)
                score_counter();
        }

        private void Tar12_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 12)
                score_counter();
        }

        private void Tar13_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 13)
                score_counter();
        }

        private void Tar14_Click(object sender, RoutedEventArgs e)
        {
            tar_press_act();
            if (Target_Select == 14)
                score_counter();

        }
        //function to call for a random number geneated, the number selects the like numbered target to activate (read the code below) 
        private void target_activate()
        {
            // Paints blue the one button whose index equals Target_Select and stores that index in
            // Last_target, which last_targetblank and target_selector both read. A value outside 0
            // to 14 lights nothing and leaves Last_target unchanged.
            if (Target_Select == 0)
            {
                Tar0.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               

            }

            if (Target_Select == 1)
            {
                Tar1.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 2)
            {
                Tar2.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 3)
            {
                Tar3.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 4)
            {
                Tar4.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 5)
            {
                Tar5.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
                
            }

            if (Target_Select == 6)
            {
                Tar6.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 7)
            {
                Tar7.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
                
            }

            if (Target_Select == 8)
            {
                Tar8.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
                
            }

            if (Target_Select == 9)
            {
                Tar9.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
                
            }

            if (Target_Select == 10)
            {
                Tar10.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 11)
            {
                Tar11.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 12)
            {
                Tar12.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
                
            }

            if (Target_Select == 13)
            {
                Tar13.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

            if (Target_Select == 14)
            {
                Tar14.Background = new SolidColorBrush(Colors.Blue);
                Last_target = Target_Select;
               
            }

        }
        //function to call to blank out current target.
        private void last_targetblank()
        {
            // Clears only the button stored in Last_target, so it has to run before
            // target_activate overwrites that value, or the old button would stay blue.
            if (Last_target == 0)
                Tar0.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 1)
                Tar1.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 2)
                Tar2.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 3)
                Tar3.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 4)
                Tar4.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 5)
                Tar5.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 6)
                Tar6.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 7)
                Tar7.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 8)
                Tar8.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 9)
                Tar9.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 10)
                Tar10.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 11)
                Tar11.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 12)
                Tar12.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 13)
                Tar13.Background = new SolidColorBrush(Colors.Transparent);
            if (Last_target == 14)
                Tar14.Background = new SolidColorBrush(Colors.Transparent);
        }
        /// <summary>
        /// Returns the game to idle and zeroes counters and score. The timer keeps running, and
        /// Last_target, Target_Select and game_killswitch keep their values.
        /// </summary>
        private void reset()
        {
            test_counter = 0;
            timer_count = 0;
            game_state=2;
            score_count = 0;
            reaction_ticks = 0;
            press_tick = 0;
            score = 0;
            // Clears the button still lit when a game is aborted or finishes.
            last_targetblank();

            rectangle.Fill = new SolidColorBrush(Colors.Transparent);
           
            game_ongoing = 0;
        }
        #endregion

        #region jump button functions
        /// Jump buttons
        private void Jbutton_Click(object sender, RoutedEventArgs e)
        {
            if (game_state == 2)//as soon as user activate game, previous paused objects shouldn't flash
                rectangle.Fill = new SolidColorBrush(Colors.Transparent);

            if (game_state == 0)//button functions this ticket to ask targe selectors to select targets
            {
                // Lets the start handler's abort check fire from now on.
                game_ongoing = 1;
                game_state = 1;
                target_selector();
                target_activate();
                test_counter++;
                // Stores the lighting tick; score_counter later subtracts it from press_tick.
                reaction_ticks = timer_count;
                // Zeroing here means two more start presses are needed to abort the game.
                game_killswitch = 0;
                
                


                if (test_counter == 21)//20 random targets are asked to show, last few are for pauses and wraps the game up
                {
                    MessageBox.Show("end of test set");
                    MessageBox.Show(score.ToString());
                    // The 21st jump press lights a target and this reset blanks it at once, so
                    // only 20 rounds can score.
                    reset();
                    game_state = 2;

                }

            }
        }
        #endregion
    }

}
