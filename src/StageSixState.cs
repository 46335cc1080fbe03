/*
 * Phases of stage six: an intro, three boss phases and a final phase.
 */
namespace GalacticThunder
{
    enum StageSixState
    {
        Intro,
        BossOnePhase,
        BossTwoPhase,
        BossThreePhase,
        FinalPhase
    }
}
