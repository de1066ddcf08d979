/*
 * Unit tests for the config locator, the input service, the Loading progress counter and the
 * friendly type-name extension, each built directly rather than through the game's startup.
 * Asynchronous work, such as Addressables loads and the completion of a Loading's wait task, only
 * settles when Host.RunFrames advances frames, so tests run frames before reading results. xUnit
 * makes a new instance for each test, so the constructor calls FrameLoop.Restart before every one.
 */
using System;
using System.Collections.Generic;
using Code.Example;
using Code.Infrastructure.Camera;
using Code.Infrastructure.Configs;
using Code.Infrastructure.Generators;
using Code.Infrastructure.Input;
using Code.Infrastructure.Loadings;
using Code.Infrastructure.Particles;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.InputSystem;
using Xunit;

namespace Code.Tests
{
    public class ServiceTests
    {
        public ServiceTests() => FrameLoop.Restart();

        [Fact]
        public void ConfigLocator_FindsSingleAndMultipleReferencesByTypeAndNullForOthers()
        {
            var locator = new ConfigLocator();

            Assert.Equal("Configs/GameCamera", locator.TryGetConfigAssetReference<GameCamera>().AssetGUID);
            Assert.Equal("Configs/Particles", locator.TryGetManyConfigAssetReferences<ParticleInfo>());
            // ParticleInfo is only found through the many-references lookup, so the single lookup
            // returns null; a type with no config, such as this test class, gets null from the
            // many lookup too.
            Assert.Null(locator.TryGetConfigAssetReference<ParticleInfo>());
            Assert.Null(locator.TryGetManyConfigAssetReferences<ServiceTests>());
        }

        [Fact]
        public void InputService_SwitchesMapsAndCallsBoundHandlersWhileEnabled()
        {
            var locator = new ConfigLocator();
            var inputService = new InputService(locator);
            inputService.LoadConfigs().Forget();
            var config = Addressables.LoadAssetAsync<InputServiceConfig>(locator.TryGetConfigAssetReference<InputServiceConfig>());
            // One frame lets both the service's own config load and this test's load of the same
            // config finish before Result is read.
            Host.RunFrames(1);
            // Map 0, action 2 are the same indices passed to the bind and unbind calls below, so
            // pressing this action drives the bound handlers.
            var jump = config.Result.inputActionAsset.actionMaps[0].actions[2];
            var calls = new List<string>();
            Action<InputAction.CallbackContext> performed = _ => calls.Add("performed"), cancelled = _ => calls.Add("cancelled");
            inputService.BindActionPerformed(0, 2, performed);
            inputService.BindActionCancelled(0, 2, cancelled);

            // The map is not enabled yet, so this press must add nothing; likewise the press and
            // release after unbinding, which leaves exactly one performed and one cancelled call.
            jump.Press();
            inputService.EnableMap(ActionMappings.OpenMovement);
            jump.Press();
            jump.Release();
            inputService.UnbindActionPerformed(0, 2, performed);
            inputService.UnbindActionCancelled(0, 2, cancelled);
            jump.Press();
            jump.Release();
            inputService.DisableMap(ActionMappings.OpenMovement);

            Assert.Equal(new[] { "performed", "cancelled" }, calls);
            Assert.False(config.Result.inputActionAsset.actionMaps[0].enabled);
        }

        [Fact]
        public async System.Threading.Tasks.Task Loading_CountsDownAndCompletesOnce()
        {
            var completions = 0;
            // Counts down from 2: the first DoProgress leaves 1, the second reaches 0 and
            // completes, and the third goes to -1 without running the callback again.
            var loading = new Loading(2, () => completions++);
            var frozen = loading.FreezeTillDone();
            loading.DoProgress();
            Assert.False(frozen.IsCompleted);

            loading.DoProgress();
            loading.DoProgress();
            // The wait task is only seen as completed after a frame has run.
            Host.RunFrames(1);
            Assert.Equal((1, -1, true), (completions, loading.CurrentProgress, frozen.IsCompleted));

            // Waiting on a loading that has already completed returns at once.
            await loading.FreezeTillDone();
        }

        [Fact]
        public void Loading_AttachedProcessesRaiseBothCountersAndCountDownWhenTheyEndOrThrow()
        {
            // A null completion callback is accepted.
            var loading = new Loading(1, null);
            var first = new UniTaskCompletionSource();
            var second = new UniTaskCompletionSource();
            loading.AttachProcess(() => first.Task).AttachProcess(() => second.Task);
            // Each attached process adds one to both counters, so 1 becomes 3.
            Assert.Equal((3, 3), (loading.CurrentProgress, loading.MaxProgress));

            first.TrySetResult();
            second.TrySetException(new Exception("failed load"));
            // A process counts down whether it ends normally or throws: 3 minus 2 leaves 1.
            Assert.Equal(1, loading.CurrentProgress);
        }

        [Fact]
        public void GetFriendlyName_WritesGenericArgumentsInAngleBrackets()
        {
            // Names are namespace-qualified, and nested generic arguments are separated by a comma
            // and a space.
            Assert.Equal("System.Int32", typeof(int).GetFriendlyName());
            Assert.Equal("System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<System.Int32>>",
                typeof(Dictionary<string, List<int>>).GetFriendlyName());
        }
    }
}
