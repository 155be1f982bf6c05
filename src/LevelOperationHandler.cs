/*
 * Records level-editor edits as commands on a stack and replays or reverses them through the level
 * manager. Callers push each edit with AddCommand. Execute applies a command by its operation and
 * object type. Undo pops the newest command, turns it into its inverse and runs that through
 * Execute. An undone clear is reversed by replaying the commands still on the stack, oldest first,
 * through ExecuteAll, and Awake publishes the component through Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelOperationHandler : MonoBehaviour
{   
    public enum OperationCommandType
    {
        kAddObject, kRemoveObject, kMoveObject, kClear, kExecuteAll
    }

    public enum ObjectType
    {
        kPlayer, kObject, kWeapon
    }
    /// <summary>
    /// Value type, so Undo can rewrite the operation and positions of its popped copy without
    /// changing anything else. hash_code ties add, move and remove commands to the same placed
    /// object.
    /// </summary>
    public struct OperationCommand
    {
        public OperationCommandType operation_command_type;
        public string objectName;
        public Vector3 scale;
        public Vector3 position;
        public Quaternion rotation;
        public int hash_code;
        public ObjectType object_type;
        public Vector3 next_position;

        /// <summary>
        /// Only the operation type is required. objectName, scale, position and rotation are read
        /// when an object is added, next_position when it moves, and position again when a move is
        /// undone. Scale and both positions default to the zero vector.
        /// </summary>
        public OperationCommand(OperationCommandType operation_command_type_, ObjectType object_type_ = ObjectType.kObject, int hash_code_ = 0, string objectName_ = "", Vector3 scale_ = default(Vector3), Vector3 position_ = default(Vector3), Quaternion rotation_ = default(Quaternion), Vector3 next_position_ = default(Vector3))
        {
            operation_command_type = operation_command_type_;
            hash_code = hash_code_;
            objectName = objectName_;
            scale = scale_;
            position = position_;
            rotation = rotation_;
            object_type = object_type_;
            next_position = next_position_;
        }
    }

    /// <summary>
    /// Edit history with the newest edit on top. Undo pops from it, and ExecuteAll replays it
    /// without removing anything.
    /// </summary>
    Stack<OperationCommand> command_stack = new Stack<OperationCommand>();

    bool delete_flag = false;

    public bool Delete_flag {
        get {
            return delete_flag;
        }
        set {
            delete_flag = value;
        }
    }

    static LevelOperationHandler instance;
    public static LevelOperationHandler Instance { get { return instance; } }

    /// <summary>
    /// Each Awake overwrites the shared reference, so with several of these components Instance
    /// points to the last one woken.
    /// </summary>
    void Awake() {
        instance = this;
    }

    public void AddCommand(OperationCommand command)
    {
        command_stack.Push(command);
    }

    public void ClearCommand()
    {
        command_stack.Clear();
    }

    public void ExecuteAll()
    {
        var commands = command_stack.ToArray();
        // ToArray lists the stack in pop order, newest first, so walking it from the end replays
        // the edits oldest first. With three edits A, B, C pushed in that order, commands is [C, B, A]
        // and they run A, B, C.
        for (int i = command_stack.Count - 1; i >= 0; i--)
        {
            Execute(commands[i]);
        }
    }

    /// <summary>
    /// no_record is passed on to the level manager calls, and inverted to ClearLevel. Undo and
    /// ExecuteAll both run with it true. Combinations without a case, such as adding a player, do
    /// nothing, but the snap regeneration at the end still runs.
    /// </summary>
    public void Execute(OperationCommand operation_command, bool no_record = true) {
        switch (operation_command.operation_command_type) {
            case OperationCommandType.kAddObject:
                switch (operation_command.object_type) {
                    case ObjectType.kObject:
                        // Names are matched in upper case, so the resource lookup and the GROUND
                        // check below see the same form whatever case was recorded.
                        string name = operation_command.objectName.ToUpper();
                        GameObject obj = LevelEditor.ResourcesManager.Instance.GetObjectByName(name);
                        GameObject instance_obj = GameObject.Instantiate(obj, operation_command.position, operation_command.rotation);
                        instance_obj.transform.localScale = operation_command.scale;

                        // Reusing the recorded hash code lets later move and remove commands,
                        // including the undo of this add, find the object again.
                        LevelEditor.LevelObject o = new LevelEditor.LevelObject(instance_obj, name);
                        o.HashCode = operation_command.hash_code;

                        LevelEditor.LevelManager.Instance.AddNewPlacedLevelObject(o, true, no_record);

                        if (name == "GROUND") {

                            o.InitGround();

                            // The seed is not stored in the command, so re-adding a ground through
                            // undo or replay grows a new vegetation layout.
                            int seed = Random.Range(-int.MaxValue, int.MaxValue);
                            o.AddVegetationProps(seed);
                        }

                        // If the prefab carries EnableAfterFrame, its target object is switched on
                        // right away.
                        EnableAfterFrame e = instance_obj.GetComponent<EnableAfterFrame>();
                        if (e) {
                            e.obj.SetActive(true);
                        }
                        break;
                    case ObjectType.kWeapon:
                        name = operation_command.objectName.ToUpper();
                        // Weapons are placed as the prefab's drop object, at the recorded position
                        // but with the drop prefab's own rotation. The recorded rotation and scale
                        // are not used.
                        GameObject weapon_obj = LevelEditor.ResourcesManager.Instance.GetObjectByName(name).GetComponent<Weapon>().weaponDrop;
                        GameObject weapon_instance_obj = GameObject.Instantiate(weapon_obj, operation_command.position, weapon_obj.transform.rotation);
                        weapon_instance_obj.name = name;

                        LevelEditor.LevelManager.Instance.StripObject(weapon_instance_obj);

                        LevelEditor.WeaponObject w = new LevelEditor.WeaponObject(weapon_instance_obj, name);
                        w.HashCode = operation_command.hash_code;

                        LevelEditor.LevelManager.Instance.AddNewPlacedLevelWeaponObject(w, no_record);

                        break;
                }
                break;

            case OperationCommandType.kRemoveObject:
                switch (operation_command.object_type) {
                    case ObjectType.kObject:
                        // Removal looks the object up by hash code only, so the command needs no
                        // name or position.
                        LevelEditor.LevelObject o = LevelEditor.LevelManager.Instance.GetLevelObjectByHashCode(operation_command.hash_code);
                        LevelEditor.LevelManager.Instance.RemovePlacedLevelObject(o.VisibleObject, no_record);
                        break;
                    case ObjectType.kWeapon:
                        LevelEditor.WeaponObject wp = LevelEditor.LevelManager.Instance.GetWeaponObjectByHashCode(operation_command.hash_code);
                        LevelEditor.LevelManager.Instance.RemovePlacedLevelObject(wp.VisibleObject, no_record);
                        break;
                }
                break;
            case OperationCommandType.kMoveObject:
                switch (operation_command.object_type) {
                    case ObjectType.kObject:
                        LevelEditor.LevelObject o = LevelEditor.LevelManager.Instance.GetLevelObjectByHashCode(operation_command.hash_code);
                        if (o == null) {
                            break;
                        }
                        // The stored 2D position keeps the y and z of the target and drops x.
                        // Moving to (5, 2, 3) stores (2, 3), while the scene transform gets all
                        // three.
                        o.Position = new Vector2(operation_command.next_position.y, operation_command.next_position.z);
                        o.VisibleObject.transform.position = operation_command.next_position;
                        break;
                    case ObjectType.kPlayer:
                        Transform player = LevelEditor.LevelManager.Instance.GetLevelPlayerByHashCode(operation_command.hash_code);
                        player.position = operation_command.next_position;
                        break;
                    case ObjectType.kWeapon:
                        LevelEditor.WeaponObject w = LevelEditor.LevelManager.Instance.GetWeaponObjectByHashCode(operation_command.hash_code);
                        if (w == null) {
                            break;
                        }
                        w.Position = new Vector2(operation_command.next_position.y, operation_command.next_position.z);
                        w.VisibleObject.transform.position = operation_command.next_position;
                        break;
                }
                break;

            case OperationCommandType.kClear:
                // With the default no_record of true, ClearLevel receives false as its second
                // argument.
                LevelEditor.LevelManager.Instance.ClearLevel(true, !no_record);
                break;

            case OperationCommandType.kExecuteAll:
                ExecuteAll();
                break;
        }

        // Runs at the end of every command. Replaying n commands through a kExecuteAll command
        // therefore regenerates n + 1 times.
        LevelEditor.LevelCreator.Instance.GenerateSnapCornersFaces();
        return;
    }

    /// <summary>
    /// Does nothing on an empty stack. The popped command is not pushed anywhere, so an undone edit
    /// cannot be redone from this history.
    /// </summary>
    public void Undo()
    {
        if (command_stack.Count > 0)
        {
            OperationCommand command = command_stack.Pop();
            switch (command.operation_command_type)
            {
                case OperationCommandType.kAddObject:
                    // Undoing an add removes the object with the recorded hash code.
                    command.operation_command_type = OperationCommandType.kRemoveObject;
                    Execute(command, true);
                    break;
                case OperationCommandType.kRemoveObject:
                    // Undoing a remove rebuilds the object from the name, position, rotation and
                    // scale kept in the command, under the same hash code.
                    command.operation_command_type = OperationCommandType.kAddObject;
                    Execute(command, true);
                    break;
                case OperationCommandType.kMoveObject:
                    // Swapping makes Execute move the object back to its start. A move recorded
                    // from (0, 1, 2) to (0, 4, 2) now targets (0, 1, 2).
                    Vector3 v = command.position;
                    command.position = command.next_position;
                    command.next_position = v;
                    Execute(command, true);
                    break;
                case OperationCommandType.kClear:
                    // A clear is undone by replaying, oldest first, every command still below it
                    // on the stack, which rebuilds the level as those edits left it.
                    command.operation_command_type = OperationCommandType.kExecuteAll;
                    Execute(command, true);
                    break;
            }
            // Runs after every popped command, whatever its type.
            LevelEditor.LevelCreator.Instance.DeleteSelectObject();
        }
    }

}
