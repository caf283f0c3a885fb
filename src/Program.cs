/*
 * Rewrites the game's input configuration file so that eight debug console commands get keys the
 * user picks, keeping a backup of the original file. Main runs the flow and catches any exception,
 * printing it before ending the process. ReadCommand treats the parent of the working directory as
 * the game root and requires the launcher executable there. It then either goes straight to
 * Creator or, when a backup already exists, restores the original from it first. Creator backs up,
 * reads the keys, writes the whole file from a template and may start the launcher through
 * StartGame. ReadCommand, Creator and StartGame each recompute the root from the current working
 * directory, so it must stay the same for the whole run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

class Program
{
    /// <summary>
    /// Every failure below, including a null parent directory or a locked or missing config file,
    /// ends up here. The message stays on screen until a key is pressed.
    /// </summary>
    static void Main(string[] args)
    {
        try
        {
            Start();
        }catch (Exception ex)
        {
            // Clearing first drops the prompts so the exception text is the only thing shown.
            Console.Clear();
            Console.WriteLine($"{ex} \n\nPress any button to exit the program");
            Console.ReadKey();
            // Ends the process at once, so nothing after this call is reached in practice.
            Process.GetCurrentProcess().Kill();
            throw; 
        }
    }

    internal static void Start()
    {
        ReadCommand();
    }

    /// <summary>
    /// Decides between a first-time run and a rerun by checking whether the backup file exists.
    /// Both paths that continue end in Creator, which itself ends the process, so this method only
    /// returns if that process end does not take effect.
    /// </summary>
    internal static void ReadCommand()
    {
        string CurrentDirectory = Directory.GetCurrentDirectory();
        // Directory.GetParent returns null when the working directory is a drive root. The
        // ToString calls below would then throw, and Main reports the exception.
        DirectoryInfo FullPathOutlastRoot = Directory.GetParent(CurrentDirectory);

        // The file being modded and its backup sit side by side. The backup name is the config
        // name plus ".bak", and Creator computes the same two paths.
        string FullPathToConfig = Path.Combine(FullPathOutlastRoot.ToString(), "OLGame", "Config", "DefaultInput.ini");
        string CheckFileBak = Path.Combine(FullPathOutlastRoot.ToString(), "OLGame", "Config", "DefaultInput.ini.bak");

        // Checking for the file OutlastLauncher
        if (File.Exists(Path.Combine(FullPathOutlastRoot.ToString(), "OutlastLauncher.exe")))
        {

            WaitAndWrite("Process folder located in the outlast-root folder");

            // A missing backup means the config is still the original, or at least unmodified by
            // this tool, so Creator can back it up directly.
            if (!File.Exists(CheckFileBak))
            {
                Creator();
            }
            else
            {
                // Loops until N or Y is pressed. Any other key shows a hint, clears the screen and
                // prompts again.
                while (true)
                {
                    WaitAndWrite("\n You have a modded file already created, do you wanna overwrite it?\n\n\t\t[Y/N]\n\n");
                    // ReadKey echoes the pressed character to the console and returns without
                    // waiting for Enter.
                    ConsoleKeyInfo keyInfo = Console.ReadKey();

                    // Handle key press
                    switch (keyInfo.Key)
                    {
                        case ConsoleKey.N:
                            // Ends the program, leaving the modded file and its backup untouched.
                            Process.GetCurrentProcess().Kill();
                            break;
                        case ConsoleKey.Y:
                            // File.Copy refuses to overwrite an existing destination, so the
                            // modded config is deleted first. Deleting a file that is not there
                            // does not throw.
                            File.Delete(FullPathToConfig);
                            File.Copy(CheckFileBak, FullPathToConfig);
                            // Removing the backup after restoring lets Creator's backup step run
                            // again. The new backup is taken from the original file just restored,
                            // not from the old modded one.
                            File.Delete(CheckFileBak);
                            Creator();
                            break;
                        default:
                            WaitAndWrite("Please choose an option", 1000);  
                            Console.Clear();
                            continue;
                    }
                    // Reached only after the Y branch; it leaves the loop.
                    break;

                }
            }
        }else
        {

            // Without the launcher beside the parent folder, the tool refuses to touch anything.
            WaitAndWrite("Please move the folder of this process into the root folder from outlast", 1000);
            // Opens the file explorer
            Process.Start(new ProcessStartInfo(FullPathOutlastRoot.ToString()) { UseShellExecute = true });

            // Both folders are opened through the shell, so the user can see where this tool's
            // folder has to go: the game root first, then the current folder.
            Process.Start(new ProcessStartInfo(CurrentDirectory) { UseShellExecute = true });

            // Pauses four seconds so the message can be read before the process ends.
            Thread.Sleep(4000);
            Process.GetCurrentProcess().Kill();
        }
    }

    internal static void Creator()
    {

        // Get the current working directory
        string CurrentDirectory = Directory.GetCurrentDirectory();
        // The root is recomputed here rather than passed in, matching what ReadCommand derived
        // from the same working directory.
        DirectoryInfo FullPathOutlastRoot = Directory.GetParent(CurrentDirectory);

        string FullPathToConfig = Path.Combine(FullPathOutlastRoot.ToString(), "OLGame", "Config", "DefaultInput.ini");
        string CheckFileBak = Path.Combine(FullPathOutlastRoot.ToString(), "OLGame", "Config", "DefaultInput.ini.bak");

        WaitAndWrite("Creating backup of original file...");
        // A backup is made only when the config exists and no backup exists yet. An earlier backup
        // is therefore never overwritten by a modded file. If the config is missing, no backup is
        // made and the next run takes the first-time path again.
        if (File.Exists(FullPathToConfig) && !File.Exists(CheckFileBak))
        {
            File.Copy(FullPathToConfig, CheckFileBak);
        }

        // The message appears before the keys are asked for; the file itself is written further
        // down.
        WaitAndWrite("Creating modded file...", 300);

        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Show FPS [Press Key]");
        // The ConsoleKey enum name goes into the binding Name, renamed by GameKeyName where the
        // game names the key otherwise, e.g. F5 gives "F5", K gives "K" and D1 gives "One". Nothing
        // rejects duplicates or keys already bound below (W, Tab, Escape...), so a repeated key
        // yields several .Bindings lines with the same Name.
        string FEP_FPS = GameKeyName(Console.ReadKey().Key);
        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Show FPS_CAP [Press Key]");
        // Each prompt reads exactly one key press and clears the screen before the next, so the
        // eight answers come in a fixed order. That order matches the eight placeholder bindings
        // in the template.
        string FEP_FPS_CAP = GameKeyName(Console.ReadKey().Key);
        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Show Collision [Press Key]");
        string FEP_Collision = GameKeyName(Console.ReadKey().Key);
        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Activate Freecam [Press Key]");
        string FEP_ActivateFreecam = GameKeyName(Console.ReadKey().Key);
        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Deactivate Freecam [Press Key]");
        string FEP_DesactivateFreecam = GameKeyName(Console.ReadKey().Key);
        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Activate Godmode [Press Key]");
        string FEP_GodmodeOn = GameKeyName(Console.ReadKey().Key);
        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Deactivate Godmode [Press Key]");
        string FEP_GodmodeOff = GameKeyName(Console.ReadKey().Key);
        Console.Clear();

        WaitAndWrite("What Keybind do you want to have for - Show Stats_of_Level [Press Key]");
        // No Clear follows the last key; the screen is cleared at the top of the confirmation loop
        // below.
        string FEP_Level_Stats = GameKeyName(Console.ReadKey().Key);

        string FullPathToConfigFolder = Path.Combine(FullPathOutlastRoot.ToString(), "OLGame", "Config");

        // Interpolated verbatim string: doubled quotes produce single quotes in the file, and only
        // the eight {FEP_...} holes are substituted. Any literal brace added to this template
        // would have to be doubled as well. The user's keys land in the keyboard section as Name
        // values, ahead of the fixed movement and menu bindings.
        string FileContent = $@"[Configuration] 
BasedOn=..\Engine\Config\BaseInput.ini

[UnrealEd.EditorViewportInput]
.Bindings=(Command=""ACTOR REPLACEWITHSTATICMESH"",Name=R,Control=True,Shift=True)
.Bindings=(Command=""ACTOR REIMPORTSTATICMESH"",Name=R,Alt=True)
.Bindings=(Command=""SAVE_ALL"",Name=S,Control=True)
.Bindings=(Command=""CAMERA ALIGN"",Name=Z,Control=False,Shift=False)

[Engine.Console]
        ConsoleKey=Slash
        TypeKey = Tilde
        .ManualAutoCompleteList = (Command = ""ShowDebug OLAI"", Desc = ""ShowDebug OLAI (Shows Outlast AI Info)"")
        .ManualAutoCompleteList = (Command = ""ShowDebug VOICEMANAGER"", Desc = ""ShowDebug VOICEMANAGER (Shows VoiceManager Info)"")

        [Engine.PlayerInput]
        ;- Remove conflicting or unused base bindings
!Bindings=ClearArray

[OLGame.OLPlayerInput]
MoveForwardSpeed = 1200
MoveStrafeSpeed=1200
LookRightScale=300
LookUpScale=-250
MouseSensitivity=60.0
DoubleClickTime=0.250000
bEnableMouseSmoothing=true

; Config

MouseSensitivity = 40

; Non-configurable actions

.Bindings=(Name= ""MouseX"", Command= ""Count bXAxis | Axis aMouseX | Axis PureMouseX"")
.Bindings=(Name=""MouseY"",Command=""Count bYAxis | Axis aMouseY"")

StrafeCommand=""Axis aStrafe Speed=1.0 DeadZone=0.3""
MoveCommand=""Axis aBaseY Speed=1.0 DeadZone=0.3""
LookXCommand=""Axis aMouseX Speed=15.0 DeadZone=0.2""
LookYCommand=""Axis aMouseY Speed=-12.0 DeadZone=0.2""
SouthpawMoveCommand=""Axis aBaseY Speed=-1.0 DeadZone=0.3""
SouthpawLookYCommand=""Axis aMouseY Speed=12.0 DeadZone=0.2""

;- Player actions - aliases shared by all input devices

.Bindings=(Name= ""OLA_MoveForward"", Command= ""Axis aBaseY Speed=1.0"")
.Bindings=(Name=""OLA_MoveBackward"",Command=""Axis aBaseY Speed=-1.0"")
.Bindings=(Name=""OLA_TurnLeft"",Command=""Axis aBaseX Speed=-200.0 AbsoluteAxis=100"")
.Bindings=(Name=""OLA_TurnRight"",Command=""Axis aBaseX  Speed=+200.0 AbsoluteAxis=100"")
.Bindings=(Name=""OLA_StrafeLeft"",Command=""Axis aStrafe Speed=-1.0"")
.Bindings=(Name=""OLA_StrafeRight"",Command=""Axis aStrafe Speed=+1.0"")
.Bindings=(Name=""OLA_Crouch"",Command=""Duck | onrelease UnDuck | Axis aUp Speed=-1.0  AbsoluteAxis=100"")
.Bindings=(Name=""OLA_Use"",Command=""Button bUseButtonDown | use | PressedUseButton | onRelease ReleasedUseButton"")
.Bindings=(Name=""OLA_Run"",Command=""Button bRunInput"")
.Bindings=(Name=""OLA_ToggleCamcorder"",Command=""ToggleCamcorder"")
.Bindings=(Name=""OLA_ToggleNightVision"",Command=""ToggleNightVision"")
.Bindings=(Name=""OLA_LeanLeft"",Command=""StartLeanLeft | onrelease StopLeanLeft"")
.Bindings=(Name=""OLA_LeanRight"",Command=""StartLeanRight | onrelease StopLeanRight"")
.Bindings=(Name=""OLA_ZoomImpulseIn"",Command=""ZoomIn"")
.Bindings=(Name=""OLA_ZoomImpulseOut"",Command=""ZoomOut"")
.Bindings=(Name=""OLA_Reload"",Command=""PressedReloadBatteries"")
.Bindings=(Name=""OLA_Jump"",Command=""PressedJump"")
.Bindings=(Name=""OLA_ShowMenu"",Command=""ShowMenu"")
.Bindings=(Name=""OLA_ShowTabMenu"",Command=""ShowTabMenu"")
.Bindings=(Name=""OLA_ShowRecordingMenu"",Command=""ShowRecordingMenu"")
.Bindings=(Name=""OLA_ShowEvidenceMenu"",Command=""ShowEvidenceMenu"")

.Bindings=(Name=""OLA_CrouchToggle"",Command=""ToggleDuck"")
.Bindings=(Name=""OLA_ZoomContinuousIn"",Command=""StartZoomIn | onrelease StopZoom"")
.Bindings=(Name=""OLA_ZoomContinuousOut"",Command=""StartZoomOut | onrelease StopZoom"")
.Bindings=(Name=""OLA_AnalogLeanLeft"",Command=""Axis AnalogLeanInputLeft Speed=1.0 DeadZone=0.11"")
.Bindings=(Name=""OLA_AnalogLeanRight"",Command=""Axis AnalogLeanInputRight Speed=1.0 DeadZone=0.11"")

;- //Keyboard and mouse

.Bindings=(Name=""{FEP_FPS}"",Command=""Stat FPS"")
.Bindings=(Name=""{FEP_FPS_CAP}"",Command=""displayall OLEngine MaxSmoothedFrameRate"")
.Bindings=(Name=""{FEP_Collision}"",Command=""Show COLLISION"")
.Bindings=(Name=""{FEP_ActivateFreecam}"",Command=""Camera Freecam"")
.Bindings=(Name=""{FEP_DesactivateFreecam}"",Command=""Camera Default"")
.Bindings=(Name=""{FEP_GodmodeOn}"",Command=""set OLPlayerController bgodmode true"")
.Bindings=(Name=""{FEP_GodmodeOff}"",Command=""set OLPlayerController bgodmode false"")
.Bindings=(Name=""{FEP_Level_Stats}"",Command=""Stat LEVELS"")

.Bindings=(Name=""W"",Command=""OLA_MoveForward"")
.Bindings=(Name=""S"",Command=""OLA_MoveBackward"")
.Bindings=(Name=""A"",Command=""OLA_StrafeLeft"")
.Bindings=(Name=""D"",Command=""OLA_StrafeRight"")
.Bindings=(Name=""LeftControl"",Command=""OLA_Crouch"")
.Bindings=(Name=""LeftMouseButton"",Command=""OLA_Use"")
.Bindings=(Name=""LeftShift"",Command=""OLA_Run"")
.Bindings=(Name=""RightMouseButton"",Command=""OLA_ToggleCamcorder"")
.Bindings=(Name=""F"",Command=""OLA_ToggleNightVision"")
.Bindings=(Name=""Q"",Command=""OLA_LeanLeft"")
.Bindings=(Name=""E"",Command=""OLA_LeanRight"")
.Bindings=(Name=""MouseScrollUp"",Command=""OLA_ZoomImpulseIn"")
.Bindings=(Name=""MouseScrollDown"",Command=""OLA_ZoomImpulseOut"")
.Bindings=(Name=""R"",Command=""OLA_Reload"")
.Bindings=(Name=""SpaceBar"",Command=""OLA_Jump"")
.Bindings=(Name=""Tab"",Command=""OLA_ShowTabMenu"")
.Bindings=(Name=""N"",Command=""OLA_ShowRecordingMenu"")
.Bindings=(Name=""J"",Command=""OLA_ShowEvidenceMenu"")
.Bindings=(Name=""Escape"",Command=""OLA_ShowMenu"")

;- Gamepad(default)

.Bindings=(Name=""XboxTypeS_A"",Command=""OLA_Jump"")
.Bindings=(Name=""XboxTypeS_B"",Command=""OLA_CrouchToggle"")
.Bindings=(Name=""XboxTypeS_X"",Command=""OLA_Use"")
.Bindings=(Name=""XboxTypeS_Y"",Command=""OLA_Reload"")
.Bindings=(Name=""XboxTypeS_LeftShoulder"",Command=""OLA_Run"")
.Bindings=(Name=""XboxTypeS_RightShoulder"",Command=""OLA_ToggleCamcorder"")
.Bindings=(Name=""XboxTypeS_LeftTriggerAxis"",Command=""OLA_AnalogLeanLeft"")
.Bindings=(Name=""XboxTypeS_RightTriggerAxis"",Command=""OLA_AnalogLeanRight"")
.Bindings=(Name=""XboxTypeS_LeftThumbstick"",Command="""")
.Bindings=(Name=""XboxTypeS_RightThumbstick"",Command=""OLA_ToggleNightVision"")
.Bindings=(Name=""XboxTypeS_DPad_Up"",Command=""OLA_ZoomContinuousIn"")
.Bindings=(Name=""XboxTypeS_DPad_Down"",Command=""OLA_ZoomContinuousOut"")
.Bindings=(Name=""XboxTypeS_DPad_Left"",Command=""OLA_ShowRecordingMenu"")
.Bindings=(Name=""XboxTypeS_DPad_Right"",Command=""OLA_ShowEvidenceMenu"")
.Bindings=(Name=""XboxTypeS_Back"",Command=""OLA_ShowTabMenu"")
.Bindings=(Name=""XboxTypeS_Start"",Command=""OLA_ShowMenu"")

;- Gamepad bindings buckets

.GPBindingsA=(Name=""XboxTypeS_A"",Command=""OLA_Jump"")
.GPBindingsA=(Name=""XboxTypeS_B"",Command=""OLA_CrouchToggle"")
.GPBindingsA=(Name=""XboxTypeS_X"",Command=""OLA_Use"")
.GPBindingsA=(Name=""XboxTypeS_Y"",Command=""OLA_Reload"")
.GPBindingsA=(Name=""XboxTypeS_LeftShoulder"",Command=""OLA_Run"")
.GPBindingsA=(Name=""XboxTypeS_RightShoulder"",Command=""OLA_ToggleCamcorder"")
.GPBindingsA=(Name=""XboxTypeS_LeftTrigger"",Command="""")
.GPBindingsA=(Name=""XboxTypeS_RightTrigger"",Command="""")
.GPBindingsA=(Name=""XboxTypeS_LeftTriggerAxis"",Command=""OLA_AnalogLeanLeft"")
.GPBindingsA=(Name=""XboxTypeS_RightTriggerAxis"",Command=""OLA_AnalogLeanRight"")
.GPBindingsA=(Name=""XboxTypeS_LeftThumbstick"",Command="""")
.GPBindingsA=(Name=""XboxTypeS_RightThumbstick"",Command=""OLA_ToggleNightVision"")
.GPBindingsA=(Name=""XboxTypeS_DPad_Up"",Command=""OLA_ZoomContinuousIn"")
.GPBindingsA=(Name=""XboxTypeS_DPad_Down"",Command=""OLA_ZoomContinuousOut"")
.GPBindingsA=(Name=""XboxTypeS_DPad_Left"",Command=""OLA_ShowRecordingMenu"")
.GPBindingsA=(Name=""XboxTypeS_DPad_Right"",Command=""OLA_ShowEvidenceMenu"")
.GPBindingsA=(Name=""XboxTypeS_Back"",Command=""OLA_ShowTabMenu"")
.GPBindingsA=(Name=""XboxTypeS_Start"",Command=""OLA_ShowMenu"")

.GPBindingsB=(Name=""XboxTypeS_A"",Command=""OLA_Jump"")
.GPBindingsB=(Name=""XboxTypeS_B"",Command=""OLA_CrouchToggle"")
.GPBindingsB=(Name=""XboxTypeS_X"",Command=""OLA_Reload"")
.GPBindingsB=(Name=""XboxTypeS_Y"",Command=""OLA_Use"")
.GPBindingsB=(Name=""XboxTypeS_LeftShoulder"",Command=""OLA_ToggleCamcorder"")
.GPBindingsB=(Name=""XboxTypeS_RightShoulder"",Command=""OLA_ToggleNightVision"")
.GPBindingsB=(Name=""XboxTypeS_LeftTrigger"",Command="""")
.GPBindingsB=(Name=""XboxTypeS_RightTrigger"",Command="""")
.GPBindingsB=(Name=""XboxTypeS_LeftTriggerAxis"",Command=""OLA_AnalogLeanLeft"")
.GPBindingsB=(Name=""XboxTypeS_RightTriggerAxis"",Command=""OLA_AnalogLeanRight"")
.GPBindingsB=(Name=""XboxTypeS_LeftThumbstick"",Command=""OLA_Run"")
.GPBindingsB=(Name=""XboxTypeS_RightThumbstick"",Command="""")
.GPBindingsB=(Name=""XboxTypeS_DPad_Up"",Command=""OLA_ZoomContinuousIn"")
.GPBindingsB=(Name=""XboxTypeS_DPad_Down"",Command=""OLA_ZoomContinuousOut"")
.GPBindingsB=(Name=""XboxTypeS_DPad_Left"",Command=""OLA_ShowRecordingMenu"")
.GPBindingsB=(Name=""XboxTypeS_DPad_Right"",Command=""OLA_ShowEvidenceMenu"")
.GPBindingsB=(Name=""XboxTypeS_Back"",Command=""OLA_ShowTabMenu"")
.GPBindingsB=(Name=""XboxTypeS_Start"",Command=""OLA_ShowMenu"")

.GPBindingsC=(Name=""XboxTypeS_A"",Command=""OLA_Jump"")
.GPBindingsC=(Name=""XboxTypeS_B"",Command=""OLA_CrouchToggle"")
.GPBindingsC=(Name=""XboxTypeS_X"",Command=""OLA_ShowRecordingMenu"")
.GPBindingsC=(Name=""XboxTypeS_Y"",Command=""OLA_ShowEvidenceMenu"")
.GPBindingsC=(Name=""XboxTypeS_LeftShoulder"",Command="""")
.GPBindingsC=(Name=""XboxTypeS_RightShoulder"",Command=""OLA_ToggleNightVision"")
.GPBindingsC=(Name=""XboxTypeS_LeftTrigger"",Command=""OLA_Run"")
.GPBindingsC=(Name=""XboxTypeS_RightTrigger"",Command=""OLA_ToggleCamcorder"")
.GPBindingsC=(Name=""XboxTypeS_LeftTriggerAxis"",Command="""")
.GPBindingsC=(Name=""XboxTypeS_RightTriggerAxis"",Command="""")
.GPBindingsC=(Name=""XboxTypeS_LeftThumbstick"",Command=""OLA_Use"")
.GPBindingsC=(Name=""XboxTypeS_RightThumbstick"",Command=""OLA_Reload"")
.GPBindingsC=(Name=""XboxTypeS_DPad_Up"",Command=""OLA_ZoomContinuousIn"")
.GPBindingsC=(Name=""XboxTypeS_DPad_Down"",Command=""OLA_ZoomContinuousOut"")
.GPBindingsC=(Name=""XboxTypeS_DPad_Left"",Command=""OLA_LeanLeft"")
.GPBindingsC=(Name=""XboxTypeS_DPad_Right"",Command=""OLA_LeanRight"")
.GPBindingsC=(Name=""XboxTypeS_Back"",Command=""OLA_ShowTabMenu"")
.GPBindingsC=(Name=""XboxTypeS_Start"",Command=""OLA_ShowMenu"")
";

        // Writes the whole template over the existing DefaultInput.ini, the same path as
        // FullPathToConfig. File.WriteAllText replaces any previous content and uses UTF-8 without
        // a byte order mark.
        File.WriteAllText(Path.Combine(FullPathToConfigFolder, "DefaultInput.ini"), FileContent);


        // Ask user if they want to boot the game
        while (true) {

            // Redraws the success message on every pass, so an invalid key press leads back to a
            // clean prompt.
            Console.Clear();
            WaitAndWrite("Successfully Created the file");
            WaitAndWrite("Do you want to boot the game now?\n\n  [Y/N]\n\n");


            ConsoleKeyInfo keyInfo = Console.ReadKey();

            // Handle key press
            if (keyInfo.Key == ConsoleKey.Y)
            {
                // Starts the launcher, then ends this process right away without waiting for the
                // launcher.
                StartGame();
                Process.GetCurrentProcess().Kill();

                break;
            }
            else if (keyInfo.Key == ConsoleKey.N)
            {
                Process.GetCurrentProcess().Kill();
                break;
            }
            // Any key other than Y or N shows this hint for 1.3 seconds, then the loop clears the
            // screen and asks again.
            WaitAndWrite("Please choose an option", 1300);
    
        }

    }

    /// <summary>
    /// Starts the launcher from the game root derived from the working directory, as ReadCommand
    /// and Creator do. Start throws if the launcher file is missing, and Main reports the
    /// exception.
    /// </summary>
    internal static void StartGame()
    {
        string CurrentDirectory = Directory.GetCurrentDirectory();
        DirectoryInfo FullPathOutlastRoot = Directory.GetParent(CurrentDirectory);

        string processPath = Path.Combine(FullPathOutlastRoot.ToString(), "OutlastLauncher.exe");
        string workingDirectory = FullPathOutlastRoot.ToString();

        Process LauncherOrOutlast = new Process();

        // The working directory is set to the game root so that relative paths used by the started
        // process resolve there, not in this tool's folder.
        LauncherOrOutlast.StartInfo.WorkingDirectory = workingDirectory;
        LauncherOrOutlast.StartInfo.FileName = processPath;
        // CreateNoWindow is honored only when the process is started without the shell.
        LauncherOrOutlast.StartInfo.CreateNoWindow = true;

        LauncherOrOutlast.Start();
    }

    /// <summary>
    /// Returns the game's name for a console key. Digits, number-pad digits and arrows are named
    /// differently there (D1 is "One", NumPad1 "NumPadOne", UpArrow "Up"); other keys keep their
    /// name.
    /// </summary>
    internal static string GameKeyName(ConsoleKey key)
    {
        // The index into this array is the digit itself, so the order Zero..Nine must stay as it
        // is.
        string[] Digits = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
        // Subtracting two enum values gives their integer difference, since D0..D9 are
        // consecutive. For example, D7 minus D0 is 7, which gives "Seven".
        if (key >= ConsoleKey.D0 && key <= ConsoleKey.D9) return Digits[key - ConsoleKey.D0];
        // The number-pad keys are consecutive too: NumPad3 minus NumPad0 is 3, which gives
        // "NumPadThree".
        if (key >= ConsoleKey.NumPad0 && key <= ConsoleKey.NumPad9) return "NumPad" + Digits[key - ConsoleKey.NumPad0];
        // LeftArrow, UpArrow, RightArrow and DownArrow are consecutive enum members, so this range
        // covers exactly the four arrows. UpArrow becomes "Up" once "Arrow" is removed.
        if (key >= ConsoleKey.LeftArrow && key <= ConsoleKey.DownArrow) return key.ToString().Replace("Arrow", "");
        // Any other key is written under its enum member name as it stands, for example F5 as "F5"
        // or Tab as "Tab".
        return key.ToString();
    }

    /// <summary>
    /// Prints the message on its own line, then blocks the calling thread for timer milliseconds,
    /// 100 by default. Callers use the longer delays to keep hints readable before the screen is
    /// cleared.
    /// </summary>
    internal static void WaitAndWrite(string messagge, int timer = 100)
    {
        Console.WriteLine(messagge);
        // Thread.Sleep treats -1 as an infinite wait and throws on other negative values. A timer
        // of 0 only yields the rest of the time slice.
        Thread.Sleep(timer);

    }
}
