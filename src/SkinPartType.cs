/// <summary>
/// The body parts a skin is made of, numbered in the order of SkinManager's bones from 1.
/// </summary>
public enum SkinPartType
{
    kUnknow = 0,
    kHead = 1,
    kNeck = 2,
    kLeftArm = 3,
    kLeftElbow = 4,
    kLeftHand = 5,
    kRightArm = 6,
    kRightElbow = 7,
    kRightHand = 8,
    kTorso = 9,
    kHip = 10,
    kLeftLeg = 11,
    kLeftKnee = 12,
    kRightLeg = 13,
    kRightKnee = 14,
}
