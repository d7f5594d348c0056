using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// For components that generate CameraStates; represents Cinemachine "Virtual Cameras" that can drive a CinemachineBrain.
    /// </summary>
    public interface ICinemachineCamera
    {
        /// <summary>The name of this Virtual Camera.</summary>
        string Name { get; }

        /// <summary>Gets the priority for the virtual camera</summary>
        int Priority { get; set; }

        /// <summary>Object for the camera children to look at (the aim target)</summary>
        Transform LookAt { get; set; }

        /// <summary>
        /// Object for the camera children wants to move with (the body target)
        /// </summary>
        Transform Follow { get; set; }

        /// <summary>Internal API for the Brain, to compare VCams in the OnTransitionFromCamera method.</summary>
        CameraState State { get; }

        /// <summary>API for the Brain, to get the VCam GameObject.</summary>
        GameObject VirtualCameraGameObject { get; }

        /// <summary>API for the Brain, to get the current live child.
        /// Returns null if this is not a parent camera, or if it has no live child</summary>
        ICinemachineCamera LiveChildOrSelf { get; }

        /// <summary>API for the Brain, to follow the parent hierarchy</summary>
        ICinemachineCamera ParentCamera { get; }

        /// <summary>
        /// Internal use only.  Called by CinemachineCore at the start of the update cycle.
        /// The vcam will enumerate its children and give them a chance to update.
        /// When all children have been updated, the vcam will then evaluate all the
        /// pipeline stages, and aggregate a final state.
        /// OnUpdateCameraState will be called if and only if the vcam is active.
        /// If the vcam is not active (has no effect on the scene) then the pipeline will not be invoked.
        /// </summary>
        /// <param name="worldUp">Default world Up, set by the CinemachineBrain</param>
        /// <param name="deltaTime">Delta time for time-based effects (ignore if less than 0)</param>
        void UpdateCameraState(Vector3 worldUp, float deltaTime);

        /// <summary>
        /// Internal use only.  Called by Brain to notify a vcam that it has just
        /// gone live. Resets internal state
        /// </summary>
        /// <param name="fromCam">The camera being deactivated. May be null.</param>
        void OnTransitionFromCamera(ICinemachineCamera fromCam);
    }

    /// <summary>
    /// Interface for implementationin CinemachineVCam pipelines.
    /// </summary>
    public interface ICinemachineComponent
    {
        /// <summary>True if the component is valid and can take part in the pipeline</summary>
        bool IsValid { get; }

        /// <summary>Accessor to the VirtualCamera object</summary>
        ICinemachineCamera VirtualCamera { get; }

        /// <summary>Get the stage in the Cinemachine Component pipeline where this component applies</summary>
        CinemachineCore.Stage Stage { get; }

        /// <summary>Applies the component's logic to the camera state in the late update pipeline</summary>
        /// <param name="curState">The current camera state</param>
        /// <param name="statePrevFrame">The camera state that was current at the end of the 
        /// last frame.  If this value changes from the one recorded at the end of LastStateUpdate,
        /// it means that some other camera has taken over this frame, so the pipeline
        /// might be starting over.</param>
        /// <param name="deltaTime">Used for damping.  If less than 0, no damping is done.</param>
        /// <returns>Modified camera state</returns>
        CameraState MutateCameraState(CameraState curState, CameraState statePrevFrame, float deltaTime);
    }
}
